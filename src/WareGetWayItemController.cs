/*
 * Drives one row of the ware acquisition list. It holds a GetWay and redraws its icons, labels and
 * buttons on the next Update after the GetWay is set or a purchase succeeds. Clicks are routed by
 * the GetWay's WareGetWay kind. CHIP shows a compose button that either sends a one-unit composite
 * order when enough chips are held or asks to buy chips. EXPEDITION and EXCHANGE show a goto
 * button that either confirms a points purchase or switches to the exchange view. The isChanged
 * flag links the setter and the purchase callback to Update.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using bralania.god.basal;
using bralania.god.common;
using bralania.god.main;
using bralania.god.server;
using bralania.god.package;
using bralania.core;
using bralania.god.ware;
using dto;


class WareGetWayItemController : MonoBehaviour 
{
	public GameObject icon;
	public GameObject wareIcon;
	public GameObject compositeBtn;
	public GameObject gotoBtn;
	public GameObject title;
	public GameObject descLabel;
	public GameObject desc;
	public GameObject compositeLabel;
	public GameObject gotoLabel;
	
	/// <summary>
	/// Set by the GetWay setter and by a successful purchase; Update clears it and redraws once, so
	/// several sets within one frame cost a single redraw.
	/// </summary>
	private bool isChanged;
	private GetWay getWay;
	
	/// <summary>
	/// Filled in Start, which Unity calls before this component's first Update, so the redraw code
	/// can rely on them.
	/// </summary>
	private UISprite wareIconUIS;
	private UISprite descUIS;
	private UISprite iconUIS;
	void Start ()
	{
		AddHandler();
		
		wareIconUIS = wareIcon.GetComponent<UISprite>();
		descUIS = desc.GetComponent<UISprite>();
		iconUIS = icon.GetComponent<UISprite>();
	}
	
	private void AddHandler()
	{
		UIEventListener.Get(compositeBtn).onClick = OnClickCompositeBtnHandler;
		UIEventListener.Get(gotoBtn).onClick = OnClickGotoBtnHandler;
	}
	
	private void OnClickGotoBtnHandler(GameObject obj)
	{
		God.AudioManager.PlayAudio(GodAudioName.COMMON_CLICK, false);
		// The handlers read GetWay without a null check, so a GetWay must be assigned before the
		// row can be clicked.
		if(GetWay.WareGetWay == WareGetWay.EXPEDITION)
		{
			// The cost defaults to 0 when the goods has no first-buy cost requirement, and then
			// any points balance passes the check below.
			int num = 0;
			if(GetWay.CompositedGoodsModel.GetFirstBuyCostDemandRes() != null)
			{
				num = GetWay.CompositedGoodsModel.GetFirstBuyCostDemandRes().GetExpectValue();
			}
			// The confirm box opens only when expedition points cover the cost; SureExchange runs
			// only if the player confirms.
			if(DomainUtil.ResourceOwner.GetResourceNum(ResourcesType.EXPEDITION_INTEGRAL) >= num)
			{
				Action acftion = SureExchange;
				string desc = string.Format("是否花费{0}积分，兑换1个{1}，确认后兑换整件神器", num, GetWay.CompositedGoodsModel.Name);
				ConfirmBoxManager.GetInstance().OpenConfirmBox(ConfirmBoxType.DEFAULT_BOX, desc, acftion);
			}
			else
			{
				God.Context.GetMainEvents().onRequestTipBoxOpen.Trigger(this, TipBoxArgs.Create("积分不足", 1.5f));
			}
		}
		else if(GetWay.WareGetWay == WareGetWay.EXCHANGE)
		{
			// Both ware views are closed before the exchange view opens on the expedition shop
			// type.
			God.ViewManager.CloseView(ViewKeys.WEARWAREBOX_VIEW);
			God.ViewManager.CloseView(ViewKeys.WARE_VIEW);
			God.ViewManager.OpenView(ViewKeys.EXCHANGE_VIEW, bralania.god.shop.ShopType.EXPEDITION);
		}
	}
	
	private void SureExchange()
	{
		// Buys one unit of the composited goods; on success the callback only schedules a redraw
		// of this row and raises no ware events.
		God.GetService<PackagesService>().Buy(GetWay.CompositedGoodsItemID, 1, 1002004002, BuySuccCallback);
	}
	
	private void OnClickCompositeBtnHandler(GameObject obj)
	{
		// GetWay.Value holds the required chip count as text and is parsed here. For example,
		// ChipNum 30 with Value "30" composes, while ChipNum 29 opens the buy prompt instead.
		if(GetWay.ChipNum >= Convert.ToInt32(GetWay.Value))
		{
			God.AudioManager.PlayAudio(GodAudioName.PACKAGE_COMPOSE, false);
			// The order list wraps a single order for one unit of the composited goods.
			GoodsCompositeOrderListDTO compositeOrderListDTO = new GoodsCompositeOrderListDTO();
			GoodsCompositeOrderDTO compositeOrderDTO = new GoodsCompositeOrderDTO();
			compositeOrderDTO.goodsID = GetWay.CompositedGoodsItemID;
			compositeOrderDTO.compositeNumber = 1;
			compositeOrderListDTO.goodsList = new List<GoodsCompositeOrderDTO>(){compositeOrderDTO};
			God.GetService<PackagesService>().Composite(compositeOrderListDTO, CompositedSuccessCallback);
		}
		else
		{
			God.AudioManager.PlayAudio(GodAudioName.COMMON_CLICK, false);
			Action acftion = SureBuyChip;
			ConfirmBoxManager.GetInstance().OpenConfirmBox(ConfirmBoxType.DEFAULT_BOX, GetWay.BuyDesc, acftion);
		}
	}
	
	private void SureBuyChip()
	{
		// The amount bought comes from GetWay.BuyNum, and the prompt text shown before it comes
		// from GetWay.BuyDesc.
		God.GetService<PackagesService>().Buy(GetWay.ChipGoodsItemID, GetWay.BuyNum, 1002004001, BuySuccCallback);
	}
	
	/// <summary>
	/// A failed response leaves the row untouched; a successful one schedules a redraw from the
	/// same GetWay.
	/// </summary>
	private void BuySuccCallback(GodResponse response)
	{
		if(response.Succeed)
		{
			isChanged = true;
		}
	}
	
	private void CompositedSuccessCallback(GodResponse response)
	{
		// On success the get-way panel is asked to close, ware views are told to refresh, and a
		// tip box is requested, in that order.
		if(response.Succeed)
		{
			God.Context.GetWareEvents().onClosedGetWay.Trigger(this, null);
			God.Context.GetWareEvents().onUpdate.Trigger(this, null);
    		God.Context.GetMainEvents().onRequestTipBoxOpen.Trigger(this, TipBoxArgs.Create("合成成功", 1.5f));
		}
	}
	
	void Update () 
	{
		if(isChanged)
		{
			isChanged = false;
			
			// Visibility is reset first so each kind starts from a known state: the compose button
			// only for CHIP, the goto button for EXPEDITION and EXCHANGE, and both icons hidden
			// until a branch turns one on.
			compositeBtn.SetActive(GetWay.WareGetWay == WareGetWay.CHIP);
			gotoBtn.SetActive(GetWay.WareGetWay == WareGetWay.EXPEDITION || GetWay.WareGetWay == WareGetWay.EXCHANGE);
			icon.SetActive(false);
			wareIcon.SetActive(false);
			if(GetWay.WareGetWay == WareGetWay.CHIP)
			{
				GoodsModel goodsModel = GetWay.CompositedGoodsModel;
				wareIcon.SetActive(true);
				
				wareIconUIS = God.IconManager.GetUIIcon(wareIconUIS, GetWay.CompositedGoodsItemID);
				// Shows held chips against required chips, for example 12/50.
				GodUnityUtil.SetLabelText(descLabel, "拥有：" + GetWay.ChipNum + "/" + GetWay.Value, UILabel.Effect.Shadow);
				
				if(GetWay.ChipNum >= Convert.ToInt32(GetWay.Value))
				{
					GodUnityUtil.SetLabelText(compositeLabel, "合成", GodColor.WHITE, UILabel.Effect.Shadow);
				}
				else
				{
					GodUnityUtil.SetLabelText(compositeLabel, "购买", GodColor.WHITE, UILabel.Effect.Shadow);
				}
				
				// The chip badge sprite is shown only when the composited goods is itself of type
				// WARE_CHIP.
				if(goodsModel.GetGoodsType().Equals(GoodsType.WARE_CHIP))
				{
					desc.SetActive(true);
					descUIS.spriteName = "chip";
				}
				else
				{
					desc.SetActive(false);
				}
				
				GodUnityUtil.SetLabelText(title, WareGetWays.GetDesc(GetWay.WareGetWay), UILabel.Effect.Shadow);
			}
			else if(GetWay.WareGetWay == WareGetWay.EXPEDITION)
			{
				GoodsModel goodsModel = GetWay.CompositedGoodsModel;
				icon.SetActive(true);
				// The sprite name is the lower-cased name of the get-way kind.
				iconUIS.spriteName = WareGetWay.EXPEDITION.GetName().ToLower();
				
				GodUnityUtil.SetLabelText(gotoLabel, "兑换", GodColor.WHITE, UILabel.Effect.Shadow);
				
				// The text from WareGetWays.GetDesc is used as a format string with the cost as
				// {0}. Without a cost requirement the title keeps whatever it showed before.
				if(goodsModel.GetFirstBuyCostDemandRes() != null)
				{
					GodUnityUtil.SetLabelText(title, string.Format(WareGetWays.GetDesc(GetWay.WareGetWay), goodsModel.GetFirstBuyCostDemandRes().GetExpectValue()), UILabel.Effect.Shadow);
				}
				ResourceOwner ro = DomainUtil.ResourceOwner;
				int expeditionIntegral = ro.GetResourceNum(ResourcesType.EXPEDITION_INTEGRAL);
				int num = 0;
				if(goodsModel.GetFirstBuyCostDemandRes() != null)
				{
					num = goodsModel.GetFirstBuyCostDemandRes().GetExpectValue();
				}
				
				// Shows points held against cost, for example 120/80 when 120 points are held and
				// 80 are needed.
				GodUnityUtil.SetLabelText(descLabel, string.Format("拥有:{0}/{1}", expeditionIntegral, num), UILabel.Effect.Shadow);
			}
			else if(GetWay.WareGetWay == WareGetWay.EXCHANGE)
			{
				GodUnityUtil.SetLabelText(gotoLabel, "前往", GodColor.WHITE, UILabel.Effect.Shadow);
				icon.SetActive(true);
				iconUIS.spriteName = WareGetWay.EXCHANGE.GetName().ToLower();
				// For EXCHANGE, GetWay.Value is shown directly as text rather than parsed as a
				// count.
				GodUnityUtil.SetLabelText(descLabel, GetWay.Value, UILabel.Effect.Shadow);
				GodUnityUtil.SetLabelText(title, WareGetWays.GetDesc(GetWay.WareGetWay), UILabel.Effect.Shadow);
			}
		}
	}
	
	/// <summary>
	/// Setting only stores the GetWay and flags a redraw; the visible row changes on the next
	/// Update.
	/// </summary>
	public GetWay GetWay
	{
		set
		{
			this.getWay = value;
			isChanged = true;
		}
		get
		{
			return this.getWay;
		}
	}
}
