/*
 * Fills one charge item from a pay plan model: icon and name sprites keyed by item ID, the cost
 * label, a description chosen by ownership, and the recommend and info badges. Clicking the item
 * raises the pay-request event with the stored model.
 */
using UnityEngine;
using bralania.core;
using bralania.god.main;
using bralania.god.common;
using bralania.god.server;
using bralania.god.basal;
using bralania.god.player;

public class ChargeItemController : MonoBehaviour {

	public UISprite icon;
	public UISprite nameIcon;
	public UISprite infoIcon;
	public GameObject recommendIcon;
	public GameObject costLabel;
	public GameObject infoLabel;
	
	/// <summary>
	/// Config item IDs shared by all items and read the first time they are needed; a value of 0
	/// means not yet read.
	/// </summary>
	private static int ITEM_ID;
	private static int ITEM_ID_1;
	private PayPlanModel model;
	
	public void UpdateByData(PayPlanModel model)
	{	
		this.model = model;
		icon.spriteName = model.ItemID.ToString();
		nameIcon.spriteName = "Name" + model.ItemID.ToString();
		nameIcon.MakePixelPerfect();
		GodUnityUtil.SetLabelText(costLabel, model.Cost + "元", UILabel.Effect.Shadow);
 		PayPlanOwner owner = DomainUtil.PayPlanOwner;
		// Description index 0 is the default. Index 1 is used when the plan is owned; for cards it
		// also needs a nonzero EffectDay and is formatted with that day count.
		string desc = GetDesc(0);
		if(model.Type == PayPlanType.CARD)
		{
			if(owner.HasPayPlan(model.ItemID))
			{
				PayPlan payPlan = owner.GetPayPlan(model.ItemID);
				if(payPlan.EffectDay!=0)
				{
					desc = string.Format(GetDesc(1), payPlan.EffectDay);
				}
			}
		}
		else
		{
			if(owner.HasPayPlan(model.ItemID))
			{
				desc = GetDesc(1);
			}
		}
		desc = GodUnityUtil.GetAndSetColorStr(desc, GodColor.BROWN);
		GodUnityUtil.SetLabelText(infoLabel, desc, UILabel.Effect.None);
		recommendIcon.SetActive(false);
		infoIcon.gameObject.SetActive(false);
		
		if(model.Type == PayPlanType.CARD)
		{
			if(model.Recommend)
				recommendIcon.SetActive(true);
		}
		else
		{
			// An unowned non-card plan gets the info badge unless its ID equals ITEM_ID_1, and its
			// sprite depends on whether the ID equals ITEM_ID. An owned one may get the recommend
			// badge instead.
			if(!owner.HasPayPlan(model.ItemID))
			{
				if(ITEM_ID == 0)
				{
					ITEM_ID = God.GetPValue().GetInt("648_PAY_PLAN_ITEM_ID");
				}
				
				if(ITEM_ID_1 == 0)
				{
					ITEM_ID_1 = God.GetPValue().GetInt("6_PAY_PLAN_ITEM_ID");
				}
				if(model.ItemID == ITEM_ID)
				{
					infoIcon.spriteName = "sanbei";
				}
				else
				{
					infoIcon.spriteName = "shuangbei";
				}
				if(model.ItemID != ITEM_ID_1)
				{
					infoIcon.gameObject.SetActive(true);
				}
			}
			else if(model.Recommend)
			{
				recommendIcon.SetActive(true);
			}
		}
	}
	
	void OnClick()
	{
		MainEventsEx.GetMainEvents(God.Context).onRequestPay.Trigger(this, model);
	}
	
	private string GetDesc(int index)
	{
		// Returns empty for an index past the end, e.g. a one-entry DescList asked for index 1.
		if(model.DescList.Count - 1 >= index)
			return model.DescList[index];
		else 
			return string.Empty;
	}
}
