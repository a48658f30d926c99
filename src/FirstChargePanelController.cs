/*
 * Drives the first-charge panel and the growth fund and welfare screens.
 * FirstChargePanelController takes the first pay-plan mission model, shows its state through which
 * buttons are visible, lays out its award icons and requests the reward. FundController and
 * WelFareController rebuild a pool of FundAwardItemController rows from the fund owner's Fund or
 * WholeFund. Each row fills its labels, icon and effect and sends its own claim request. OnEnable
 * and fund-owner change events only raise dirty flags, and the next Update acts on them.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

using bralania.god.basal;
using bralania.god.common;
using bralania.god.main;
using bralania.god.activity;
using bralania.god.package;
using bralania.god.mission;
using bralania.god.manor;
using bralania.god.server;
using bralania.god.player;

class FirstChargePanelController : MonoBehaviour
{
	public GameObject closeBtn;
	public GameObject chargeBtn;
	public GameObject gainBtn;
	public GameObject grid;
	public GameObject icon;
	public GameObject gainImg;
	public UIScrollView uiSV;
	
	/// <summary>
	/// Set on each enable and cleared by Update, so the panel is redrawn once per activation. While
	/// open it changes only through ReceiveMissionRewardCallback.
	/// </summary>
	private bool isChanged=false;
	private List<GameObject> itemList = null;
	private UIGrid uiGrid;
	
	private void Start ()
	{
		uiGrid=grid.GetComponent<UIGrid>();
	}
	
	private void OnEnable ()
	{
		UIEventListener.Get (closeBtn).onClick = OnClickCloseBtnHandler;
		UIEventListener.Get (chargeBtn).onClick = OnClickChargeBtnHandler;
		UIEventListener.Get (gainBtn).onClick = OnClickGainBtnHandler;
		isChanged = true;
	}
	
	private void Update ()
	{
		if (isChanged) {
			isChanged = false;
			if (Model != null) {
				// Visible buttons follow the mission's flags: Rewarded shows the gained image,
				// Accepted the charge button, Finished the claim button.
				Mission mission = Owner.GetMission (Model.ItemID);
				gainImg.SetActive (mission.Rewarded);
				chargeBtn.SetActive (mission.Accepted);
				gainBtn.SetActive (mission.Finished);
				List<Award> list = Model.GetAwardPack ().GetAwardList (null);
				int num = list.Count;
				// The previous itemList goes back in and the returned list replaces it; the loop
				// below fills its first num entries.
				itemList = GodUnityUtil.GetShowGameObjectList (icon, num, itemList, grid, false);
				for (int i=0; i<num; i++) {
					PackageIconController packageIconController = itemList [i].GetComponent<PackageIconController> ();
					packageIconController.SetIcon (list [i], 1f);
					packageIconController.SetNum (list [i].Num.ToString (), GodColor.WHITE);
					if (list [i].NeedEffect ()) {
						packageIconController.ShowEffect(list[i].EffectName);
					}
					UIEventListener.Get (itemList [i]).onClick = OnClickItemHandler;
				}
				uiGrid.Reposition ();
				// Scrolling is on only when the icons overflow one line: with maxPerLine 4, five
				// awards enable it and four disable it.
				uiSV.enabled=num>uiGrid.maxPerLine;
			}
		}
	}
	
	private void OnClickItemHandler (GameObject obj)
	{
		God.AudioManager.PlayAudio (GodAudioName.COMMON_CLICK);
		ToolTipsManager.GetInstance ().ShowTips (obj.GetComponent<PackageIconController> ().ItemID, string.Empty);
	}
	
	private void OnClickCloseBtnHandler (GameObject obj)
	{
		God.AudioManager.PlayAudio (GodAudioName.COMMON_CLOSEUI);
		God.ViewManager.CloseView (ViewKeys.FIRST_CHARGE_VIEW);
	}
	
	private void OnClickGainBtnHandler (GameObject obj)
	{
		God.AudioManager.PlayAudio (GodAudioName.COMMON_RECEIVE);
		// No request goes out unless a pay-plan model exists and the owner holds a mission of that
		// type.
		if (Model != null && Owner.HasMissionOfType (MissionType.PAY_PLAN_ACTIVITY)) {
			God.GetService<MissionService> ().ReceiveMissionReward (Model.ItemID, ReceiveMissionRewardCallback);
		}
	}
	
	private void ReceiveMissionRewardCallback (GodResponse response)
	{
		if (response.Succeed) {
			// On success the panel switches straight to the rewarded look, matching what Update
			// shows for a Rewarded mission. The first-charge entry in the manor activity menu is
			// also closed.
			MissionUtil.ShowGoodsReward (Model.GetAwardPack ());
			gainImg.SetActive (true);
			chargeBtn.SetActive (false);
			gainBtn.SetActive (false);
			DomainUtil.ManorActivityOwner.SetOpen (ManorMenuType.FIRST_CHARGE, false);
		}
	}
	
	private void OnClickChargeBtnHandler (GameObject obj)
	{
		God.AudioManager.PlayAudio (GodAudioName.COMMON_CLICK);
		DomainUtil.VIPOwner.OpenVIPView (VIPViewType.CHARGE);
		God.ViewManager.CloseView (ViewKeys.FIRST_CHARGE_VIEW);
	}
	
	
	private MissionOwner Owner {
		get {
			return DomainUtil.MissionOwner;
		}
	}
	
	/// <summary>
	/// Rebuilt on every read: scans all mission models and returns the first of type
	/// PAY_PLAN_ACTIVITY in list order, or null if there is none. Update and the click handlers
	/// each rescan.
	/// </summary>
	private MissionModel Model { 
		get{ 
			List<MissionModel> modelList = DomainUtil.ItemModelOwner.getModelList<MissionModel> (GodItemType.MISSION);
			List<MissionModel> missionList = new List<MissionModel> ();
			foreach (MissionModel mission in modelList) {
				if (mission.GetMissionType () == MissionType.PAY_PLAN_ACTIVITY) {
					missionList.Add (mission);
				}
			}
			if (missionList.Count > 0) {
				return missionList [0];
			} else {
				return null;
			}
		}
	}
}
/// <summary>
/// Fund award item controller.
/// </summary>
public class FundAwardItemController : MonoBehaviour
{
	
	//进度信息
	public GameObject infoLabel;
	//是否满足条件
	public GameObject satisfyLabel;
	public GameObject buyedIcon;
	//领取按钮
	public GameObject operationContainer;

	public UIButton buyBtn;

    public UISprite bg;

	public UISprite icon;

	public GameObject numLabel;


	/// <summary>
	/// Icon made by the previous UpdateByData call; it is passed to God.AS.Back and hidden before a
	/// new one is created.
	/// </summary>
	private GameObject tempIcon;
	
	/// <summary>
	/// Filled once by LoadEffectCallback; later updates only toggle it.
	/// </summary>
	private GameObject effect;
	
	/// <summary>
	/// Set by UpdateByData and read by the click handlers, so those need a prior update.
	/// </summary>
	private bralania.god.activity.FundAward fundAward;
	
	private void Start ()
	{
		UIEventListener.Get(bg.gameObject).onClick = AwardClickHandler;
	}
	
	/// <summary>
	/// buy says whether the fund was bought; it only decides whether the claim button is enabled.
	/// </summary>
	public void UpdateByData (bralania.god.activity.FundAward fundAward,bool buy)
	{
		GodUnityUtil.SetLabelText (infoLabel, fundAward.InfoDesc, UILabel.Effect.Shadow);
		
		// Progress is capped in the label: 12 of 10 shows 10/10 in green, and 7 of 10 shows 7/10
		// in yellow.
		if (fundAward.CurrValue >= fundAward.ExpectValue) {
			GodUnityUtil.SetLabelText (satisfyLabel, fundAward.ExpectValue+"/"+fundAward.ExpectValue, bralania.god.basal.GodColor.GREEN, UILabel.Effect.Shadow);
		} else {
			GodUnityUtil.SetLabelText (satisfyLabel, fundAward.CurrValue+"/"+fundAward.ExpectValue, bralania.god.basal.GodColor.YELLOW, UILabel.Effect.Shadow);
		}
		
		if (fundAward.Gained) {
			operationContainer.SetActive (false);
			buyedIcon.SetActive (true);
		} else {
			operationContainer.SetActive (true);
			buyedIcon.SetActive (false);
		}

		// Claimable only when bought and the target is met: buy true with 10/10 enables it, while
		// buy false keeps it disabled.
		if (buy && fundAward.CurrValue >= fundAward.ExpectValue) {
			buyBtn.isEnabled=true;
		} else {
			buyBtn.isEnabled=false;
		}
		
		bralania.god.basal.Award award = fundAward.Model.FirstAward;
		if (award.IsResource) {
			// The background sprite is "equip_" plus the lowercased quality name. An award that is
			// neither resource nor goods keeps the previous sprite.
			bg.spriteName = "equip_" + Enums.GetName (award.GetModel<bralania.god.basal.ResourceModel> ().Quality).ToLower ();
		} else if (award.IsGoods) {
			bg.spriteName = "equip_" + Enums.GetName (award.GetModel<bralania.god.package.GoodsModel> ().GetQuality ()).ToLower ();
		}
		
		if (tempIcon != null) {
			God.AS.Back (tempIcon);
			tempIcon.SetActive (false);
		}

		UIWidget icon=this.icon.gameObject.GetComponent<UIWidget>();
		tempIcon = God.IconManager.GetUIIcon (award.ItemID,icon.width,icon.height,icon.depth);
		
		GodUnityUtil.AddChildAndReset (tempIcon, this.icon.gameObject);

		GodUnityUtil.SetLabelText (numLabel, award.Num.ToString (), UILabel.Effect.Shadow);
		
		this.fundAward = fundAward;
		ShowEffect (award);
	}

	public void GainBtnClickHandler ()
	{
		God.GetService<bralania.god.server.FundService> ().GainAward ((int)fundAward.Model.Type, fundAward.ItemID, Callback);
	}

	private void Callback (bralania.god.basal.GodResponse response)
	{
		if (response.Succeed) {
			// Only the reward popup is shown; the row itself redraws when its parent controller
			// calls UpdateByData again.
			MissionUtil.ShowGoodsReward (new bralania.god.basal.AwardPack (fundAward.Model.AwardList));
		}
	}
	
	private void AwardClickHandler (GameObject obj)
	{
		bralania.god.common.ToolTipsManager.GetInstance ().ShowTips (fundAward.Model.FirstAward.ItemID, string.Empty);
	}
	
	/// <summary>
	/// Any existing effect is hidden first, then shown again only if the award needs one. The first
	/// time, God.AS.Load is called for AwardEffect with LoadEffectCallback to attach it.
	/// </summary>
	private void ShowEffect (bralania.god.basal.Award award)
	{
		if (effect != null) {
			effect.SetActive (false);
		}
		if (award.NeedEffect ()) {
			if (effect != null) {
				effect.SetActive (true);
			} else {
				God.AS.Load<GameObject> (CommonAssetBundleName.Common, "AwardEffect", LoadEffectCallback);
			}
		}
	}
	
	private void LoadEffectCallback (GameObject obj)
	{
		effect = obj;
		UISprite panel = effect.GetComponent<UISprite> ();
		UISprite tempBg = bg.GetComponent<UISprite> ();
		// Size scales with the background against a base of 125, multiplying before the integer
		// division: an effect 150 wide over a background 100 wide becomes 150*100/125 = 120.
		panel.width = panel.width * tempBg.width / 125;
		panel.height = panel.height * tempBg.height / 125;
		GodUnityUtil.AddChildAndReset (effect, gameObject);
		// The effect is parented to this object, so it is moved to the local position of bg's
		// parent.
		effect.transform.localPosition = bg.parent.transform.localPosition;
	}
}
/// <summary>
/// 成长基金界面
/// </summary>
public class FundController : MonoBehaviour
{

	public UIScrollView scrollView;
	//成长基金信息table
	public UITable table;
	public UISprite vipNumIcon1;

	public UISprite vipNumIcon2;
	//已购买人数
	public GameObject buyNumLabel;
	//购买条件信息
	public GameObject buyInfoLabel;
	//成长基金购买和当前的区域
	public GameObject operationContainer;
	//已购买信息区域
	public GameObject buyInfoContainer;
	//已领取和可领取钻石信息
	public GameObject awardLabel;
	//成长基金的格子
	public UIGrid grid;
	public GameObject awardItem;
	
	
	/// <summary>
	/// Raised on enable and by the fund-owner event; Update clears it and redraws once.
	/// </summary>
	private bool changed = false;
	private List<GameObject> awardItemList = new List<GameObject> ();
	
	private void OnEnable ()
	{
		changed = true;
		scrollView.ResetPosition();
		// Subscribed only while enabled and removed in OnDisable. A hidden screen ignores fund
		// changes, but enabling it again redraws anyway.
		ActivityEventsEx.GetActivityEvents (God.Context).GetOnFundOwnerChanged ().Add (FundOwnerChangedHandler);
	}
	
	private void OnDisable ()
	{
		ActivityEventsEx.GetActivityEvents (God.Context).GetOnFundOwnerChanged ().Remove (FundOwnerChangedHandler);
	}
	
	private void Update ()
	{
		if (changed) {
			changed = false;
			
			//VIP等级
			char[] vipLevel = DomainUtil.VIPOwner.Level.ToString ().ToCharArray ();
			// The level's decimal digits pick the sprites: level 12 gives VIP_1 and VIP_2, and
			// level 5 gives VIP_5 with the second icon hidden. Digits past the second are not
			// shown.
			vipNumIcon1.spriteName = "VIP_" + vipLevel [0];
			if (vipLevel.Length > 1) {
				vipNumIcon2.gameObject.SetActive (true);
				vipNumIcon2.spriteName = "VIP_" + vipLevel [1];
			} else {
				vipNumIcon2.gameObject.SetActive (false);
			}
			
			//获取成长基金基本信息
			Fund fund = DomainUtil.FundOwner.Fund;
			// Without fund data only the VIP icons are drawn. The flag is already cleared, so
			// nothing more happens until the next event or enable.
			if (fund == null) {
				return;
			}
			//已购买人数
			GodUnityUtil.SetLabelText (buyNumLabel, "已经有"+ fund.BuyNum + "名小伙伴购买啦~~", UILabel.Effect.Shadow);
			
			//是否已经购买，那么适当对信息进行显示
			if (fund.buyed) {
				buyInfoContainer.SetActive (true);
				operationContainer.SetActive (false);
			} else {
				buyInfoContainer.SetActive (false);
				operationContainer.SetActive (true);
			}
			
			//成长基金信息
			string info = string.Empty;
			info = GodUnityUtil.GetAndSetColorStr ("VIP" + fund.Model.VIPLimit, GodColor.YELLOW);
			GodUnityUtil.SetLabelText (buyInfoLabel, info + "及以上可购买", UILabel.Effect.Shadow);
			// Remaining diamonds are total minus gained: 5000 total with 1200 gained reads 1200
			// claimed and 3800 left.
			info = "您已领取" + fund.GainedDiamondNum + "钻石" + "\n还可领取" + (fund.TotalDiamondNum - fund.GainedDiamondNum) + "钻石"; 
			GodUnityUtil.SetLabelText (awardLabel, info, UILabel.Effect.Shadow);
			
			//获取奖励列表
			int awardItemCount = fund.AwardList.Count;
			int itemListCount = awardItemList.Count;
			// Rows are pooled: all are hidden, the first awardItemCount are reused or instantiated
			// and shown, and any surplus stays hidden. The pool never shrinks.
			foreach (GameObject go in awardItemList) {
				go.SetActive (false);
			}
			
			for (int i =0; i < awardItemCount; i++) {
				bralania.god.activity.FundAward fundAward = fund.AwardList [i];
				GameObject obj;
				if (i < itemListCount) {
					obj = awardItemList [i];
				} else {
					obj = GameObject.Instantiate (awardItem) as GameObject;
					awardItemList.Add (obj);
					grid.AddChild (obj.transform);
					obj.transform.localScale = Vector3.one;
				}
				
				obj.SetActive (true);
				FundAwardItemController itemController = obj.GetComponent<FundAwardItemController> ();
				itemController.UpdateByData (fundAward,fund.buyed);
			}
			grid.Reposition ();
			table.Reposition();
		}

	}
	
	/// <summary>
	/// 成长基金购买按钮响应函数
	/// </summary>
	public void BuyBtnClickHandler ()
	{
		// Opens one of two confirm boxes. Below the fund's VIP limit (level 3 against limit 5) it
		// offers the charge page through OpenVIPViewHandler. At or above the limit (level 5) it
		// quotes the first resource cost, and confirming calls SureBtnHandler, which sends the
		// purchase.
		God.AudioManager.PlayAudio (GodAudioName.COMMON_CLICK);
		bralania.god.player.VIPOwner vipOwner = DomainUtil.VIPOwner;
		bralania.god.activity.FundModel model = DomainUtil.FundOwner.Fund.Model;
		
		System.Action action;
		string str;
		if (vipOwner.Level < model.VIPLimit) {
			action = OpenVIPViewHandler;
			str = string.Format ("您当前的VIP等级不足{0}级，无法购买\n请充值提升VIP等级", model.VIPLimit);
			bralania.god.main.ConfirmBoxManager.GetInstance ().OpenConfirmBox (bralania.god.main.ConfirmBoxType.DEFAULT_BOX, str, action, "前往充值");
		} else {
			action = SureBtnHandler;
			bralania.god.basal.DemandResult result = model.FirstResCost;
			str = string.Format ("购买成长基金需要花费{0}{1}，\n您确定购买吗？", result.GetExpectValue (), result.GetName ()); 
			bralania.god.main.ConfirmBoxManager.GetInstance ().OpenConfirmBox (bralania.god.main.ConfirmBoxType.DEFAULT_BOX, str, action);
		}
	}
	
	private void FundOwnerChangedHandler (bralania.core.EventInfo<object, object> info)
	{
		changed = true;
	}
	
	private void SureBtnHandler ()
	{
		God.GetService<bralania.god.server.FundService> ().Buy (BuyCallback);
	}
	
	private void OpenVIPViewHandler ()
	{
		DomainUtil.VIPOwner.OpenVIPView (bralania.god.player.VIPViewType.CHARGE);
		God.ViewManager.CloseView (ViewKeys.ACTIVITY_VIEW);
	}
	
	private void BuyCallback (bralania.god.basal.GodResponse response)
	{
		if (response.Succeed) {
			// Success only shows a 1.5 second tip; the screen redraws when the fund-owner event
			// sets changed.
			MainEventsEx.GetMainEvents (God.Context).onRequestTipBoxOpen.Trigger (this, TipBoxArgs.Create ("购买成功！", 1.5f));
		}
	}
}
public class FundPanelController : MonoBehaviour
{

	public UIToggle selectBtn;
	public UISprite fundRedPoint;
	public UISprite welfareRedPoint;
	/// <summary>
	/// changed reselects the toggle once per enable; ownerChanged refreshes the red dots on enable
	/// and on every fund-owner event.
	/// </summary>
	private bool changed = false;
	private bool ownerChanged = false;
	
	
	private void OnEnable ()
	{
		changed = true;
		ownerChanged = true;
		ActivityEventsEx.GetActivityEvents (God.Context).GetOnFundOwnerChanged ().Add (FundOwnerChangedHandler);
	}

	private void OnDisable ()
	{
		ActivityEventsEx.GetActivityEvents (God.Context).GetOnFundOwnerChanged ().Remove (FundOwnerChangedHandler);
	}

	private void Update ()
	{
		if (changed) {
			changed = false;
			selectBtn.value=true;
		}
		if (ownerChanged) {
			ownerChanged=false;
			
			bralania.god.activity.FundOwner fundOwner=DomainUtil.FundOwner;
			// Each red dot follows whether the fund owner reports a claimable fund or welfare
			// award.
			fundRedPoint.gameObject.SetActive(fundOwner.HasFundAward());
			welfareRedPoint.gameObject.SetActive(fundOwner.HasWelfareAward());
		}
	}

	private void FundOwnerChangedHandler (bralania.core.EventInfo<object, object> info)
	{
		ownerChanged = true;
	}
	
	/// <summary>
	/// 按钮响应函数
	/// </summary>
	public void BtnClickHandler ()
	{
		God.AudioManager.PlayAudio (bralania.god.main.GodAudioName.COMMON_CLICK);
	}
}
/// <summary>
/// Wel fare controller.
/// </summary>
public class WelFareController : MonoBehaviour
{

	public UIScrollView scrollView;
	//成长基金信息table
	public UITable table;
	//已购买人数
	public GameObject buyNumLabel;
	//成长基金的格子
	public UIGrid grid;
	public GameObject awardItem;
	
	private bool changed=false;
	private List<GameObject> awardItemList=new List<GameObject>();
	private void OnEnable()
	{
		changed=true;
		ActivityEventsEx.GetActivityEvents (God.Context).GetOnFundOwnerChanged ().Add (FundOwnerChangedHandler);
	}
	
	private void OnDisable ()
	{
		ActivityEventsEx.GetActivityEvents (God.Context).GetOnFundOwnerChanged ().Remove (FundOwnerChangedHandler);
	}
	
	private void Update()
	{
		if(changed)
		{
			changed=false;
			
			//获取成长基金基本信息
			Fund fund = DomainUtil.FundOwner.WholeFund;
			// Same flow as FundController but reading WholeFund. When it exists, the buy count is
			// padded to four digits, so 37 reads 0037 while 12345 stays 12345.
			if (fund == null) {
				return;
			}
			//已购买人数
			GodUnityUtil.SetLabelText (buyNumLabel, string.Format("{0:D4}",fund.BuyNum), UILabel.Effect.Shadow);
			//获取奖励列表
			int awardItemCount = fund.AwardList.Count;
			int itemListCount = awardItemList.Count;
			// Same row pooling as FundController; rows still get fund.buyed to decide whether
			// claiming is enabled.
			foreach (GameObject go in awardItemList) {
				go.SetActive (false);
			}
			
			for (int i =0; i < awardItemCount; i++) {
				bralania.god.activity.FundAward fundAward = fund.AwardList [i];
				GameObject obj;
				if (i < itemListCount) {
					obj = awardItemList [i];
				} else {
					obj = GameObject.Instantiate (awardItem) as GameObject;
					awardItemList.Add (obj);
					grid.AddChild (obj.transform);
					obj.transform.localScale = Vector3.one;
				}
				
				obj.SetActive (true);
				FundAwardItemController itemController = obj.GetComponent<FundAwardItemController> ();
				itemController.UpdateByData (fundAward,fund.buyed);
			}
			grid.Reposition ();
			table.Reposition();
		}
	}
	
	private void FundOwnerChangedHandler (bralania.core.EventInfo<object, object> info)
	{
		changed = true;
	}
}
