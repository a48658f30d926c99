/*
 * Shows the player's pay plans as a scrolling list of charge items and rebuilds that list lazily.
 * Enabling the panel, or a pay-plan-owner change event, only sets a dirty flag. The next Update
 * reads the owner's plan list, reuses or instantiates one item per plan, and hands each plan to
 * its ChargeItemController.
 */
using UnityEngine;
using System.Collections.Generic;
using bralania.core;
using bralania.god.main;
using bralania.god.player;
using bralania.god.common;

public class ChargeInfoController : MonoBehaviour {
	public UIScrollView scrollView;
	public UIGrid grid;
	public GameObject chargeItem;
	
	/// <summary>
	/// Dirty flag consumed by Update, so several change events within one frame cause a single
	/// rebuild.
	/// </summary>
	private bool changed = false;
	/// <summary>
	/// Pool of instantiated items that is kept across rebuilds and only ever grows.
	/// </summary>
	private List<GameObject> chargeItemList = new List<GameObject>();
	
	void OnEnable()
	{
		scrollView.ResetPosition();
		
		changed = true;
		PlayerEventsEX.GetPlayerEvents(God.Context).onPayPlanOwnerChanged.Add(PayPlanOwnerChangedHandler);
	}
	
	void OnDisable()
	{
		PlayerEventsEX.GetPlayerEvents(God.Context).onPayPlanOwnerChanged.Remove(PayPlanOwnerChangedHandler);
	}
	
	private void PayPlanOwnerChangedHandler(EventInfo<object, object> info)
	{
		changed = true;
	}
	
	// Update is called once per frame
	void Update () {
		if(changed)
		{
			changed = false;
			PayPlanOwner owner = DomainUtil.PayPlanOwner;
			int payPlanModelLength = owner.PayPlanModelList.Count;
			int originItemListLength = chargeItemList.Count;
			// Every pooled item is hidden first, so when the plan list shrinks from 5 to 3, items
			// 3 and 4 stay hidden.
			for(int i=0; i<originItemListLength; i++)
			{
				chargeItemList[i].SetActive(false);
			}
			
			for(int i=0;i<payPlanModelLength ;i++)
			{
				PayPlanModel model = owner.PayPlanModelList[i];
				GameObject item;
				if(i<originItemListLength)
				{
					item = chargeItemList[i];
				}
				else
				{
					item = (GameObject)Instantiate(chargeItem);
					chargeItemList.Add(item);
					grid.AddChild(item.transform);
					item.transform.localScale = Vector3.one;
				}
				item.SetActive(true);
				ChargeItemController controller = item.GetComponent<ChargeItemController>();
				controller.UpdateByData(model);
			}
			grid.Reposition();
		}
	}
}
