/*
 * Drives the limited-time pay plan sale panel. Sale-change events only set a flag. Update then
 * rebuilds the award list, the prices and the bought state, and it refreshes the countdown text
 * every frame. The buy button closes the view and raises a pay request with the sale model. A
 * pay-success event for that model's ItemID shows the award popup. The countdown event closes the
 * panel through the same path as the close button.
 */
using System.Collections.Generic;
using System.Text;

using bralania.core;
using bralania.god.activity;
using bralania.god.basal;
using bralania.god.common;
using bralania.god.player;
using UnityEngine;
using bralania.god.main;
using bralania.god.server;

internal class PreferentialPayPlanPanelController : MonoBehaviour
{
	
	public GameObject buyBtn;
	
	public GameObject hasBuy;
	
	public GameObject closeBtn;
	
	public GameObject countDownLabel;
	
	public GameObject originalPriceLabel;
	
	public GameObject nowPriceLable;
	
	public GameObject gird;
	
	public UIGrid uiGrid;
	
	public GameObject awardItem;
	
	public UIScrollBar uiSB;
	
	private List<GameObject> awardItemList;
	
	private PayPlanSuperSaleOwner Owner {
		get {
			return DomainUtil.PayPlanSuperSaleOwner;
		}
	}
	
	private bool isChanged = false;
	 
	/// <summary>
	/// The scroll bar position is captured in Awake and restored on each enable, so the list
	/// reopens at its initial scroll.
	/// </summary>
	private float uiSBValue;
	
	private void Awake ()
	{
		uiSBValue = uiSB.value;
	}
	
	private void Start ()
	{
		God.Context.GetPlayerEvents ().onPaySuccess.Add (OnPaySuccessHandler);
	}
	
	private void OnEnable ()
	{
		uiSB.value = uiSBValue;
		UIEventListener.Get (buyBtn).onClick = OnClickBuyBtnHandler;
		UIEventListener.Get (closeBtn).onClick = OnClickCloseBtnHandler;
		God.Context.GetActivityEvents ().GetOnChangedPayPlanSuperSale ().Add (OnChangedPayPlanSuperSaleHandler);
		God.Context.GetActivityEvents ().GetOnChangedPayPlanSuperSaleCountDown ().Add (OnChangedPayPlanSuperSaleCountDownHandler);
	}
	
	private void OnDisable ()
	{
		God.Context.GetActivityEvents ().GetOnChangedPayPlanSuperSale ().Remove (OnChangedPayPlanSuperSaleHandler);
		God.Context.GetActivityEvents ().GetOnChangedPayPlanSuperSaleCountDown ().Remove (OnChangedPayPlanSuperSaleCountDownHandler);
	}
	
	private void OnChangedPayPlanSuperSaleCountDownHandler (EventInfo<object, object> info)
	{
		OnClickCloseBtnHandler (closeBtn);
	}
	
	private void OnChangedPayPlanSuperSaleHandler (EventInfo<object, object> info)
	{
		// Nothing is drawn until this flag is first set; the rebuild then runs in the next Update.
		isChanged = true;
	}
	
	private void OnClickBuyBtnHandler (GameObject obj)
	{
		God.AudioManager.PlayAudio (GodAudioName.COMMON_CLICK, false);
		God.ViewManager.CloseView (ViewKeys.PREFERENTIAL_PAY_PLAN_VIEW);
		God.Context.GetMainEvents ().onRequestPay.Trigger (this, Owner.GetModel ());
	}
	
	private void OnPaySuccessHandler (EventInfo<int, object> info)
	{
		if (info.Args == Owner.GetModel ().ItemID) {
			MissionUtil.ShowGoodsReward (new AwardPack (Owner.GetAwardList ()));
		}
	}
	
	private void OnClickCloseBtnHandler (GameObject obj)
	{
		// The activity switch list is requested again only when the plan is already bought, no
		// sale exists, or the sale is closed. An open, unbought sale closes without a request.
		if (hasBuy.activeSelf || Owner.GetFirstPayPlanSuperSale () == null || !Owner.GetFirstPayPlanSuperSale ().IsOpen ()) {
			God.GetService<ActivityService> ().GetActivitySwitches ();
		}
		God.AudioManager.PlayAudio (GodAudioName.COMMON_CLOSEUI, false);
		God.ViewManager.CloseView (ViewKeys.PREFERENTIAL_PAY_PLAN_VIEW);
	}
	
	private void Update ()
	{
		if (true == isChanged) {
			isChanged = false;
			int awardCount = Owner.GetAwardList ().Count;
			awardItemList = GodUnityUtil.GetShowGameObjectList (awardItem,
				awardCount,
				awardItemList,
				gird,
				false);
			uiGrid.Reposition ();
			for (int i = 0; i < awardCount; i++) {
				awardItemList [i].GetComponent<PreferentialPayPlanAwardItemController> ().Award = Owner.GetAwardList () [i];
			}
			
			StringBuilder sb = new StringBuilder ();
			// [s] and [/s] are NGUI strikethrough tags, so the original price renders crossed out,
			// for example "原价:￥68".
			sb.Append ("[s]原价:");
			sb.Append (string.Format ("{0}[/s]", "￥" + Owner.GetOriginalPrice ().ToString ()));
			
			originalPriceLabel.SetLabelText (sb.ToString (), GodColor.YELLOW, UILabel.Effect.Shadow);
			nowPriceLable.SetLabelText (
				"限时优惠:￥" + Owner.GetPrice ().ToString () + "   (仅限一次哦)", GodColor.YELLOW, UILabel.Effect.Shadow);
			
			// Exactly one of the buy button and the bought mark is shown, both decided by whether
			// the player already owns the plan with this ItemID.
			buyBtn.SetActive (!DomainUtil.PayPlanOwner.HasPayPlan (Owner.GetModel ().ItemID));
			hasBuy.SetActive (DomainUtil.PayPlanOwner.HasPayPlan (Owner.GetModel ().ItemID));
		}
		// This runs every frame outside the flag check, so the countdown keeps ticking; an absent
		// or closed sale clears the label.
		if (Owner.GetFirstPayPlanSuperSale () != null && Owner.GetFirstPayPlanSuperSale ().IsOpen ()) {
			countDownLabel.SetLabelText (Owner.GetFirstPayPlanSuperSale ().GetTimeDesc (), GodColor.GREEN, UILabel.Effect.Shadow);
		} else {
			countDownLabel.SetLabelText (string.Empty, UILabel.Effect.Shadow);
		}
	}
	
}
