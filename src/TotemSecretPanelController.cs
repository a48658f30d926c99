/*
 * Drives the totem secret screen. OnEnable hooks the buttons, subscribes to domain, resource,
 * guide and battle events, and sets isChanged. The next Update then rebuilds the item strip, the
 * selection, the award preview and the counters from TotemSecretOwner and ResourceOwner. The
 * selected index is saved to LocalData when a totem secret battle starts, so reopening reselects
 * it. Buying takes three steps: fetch the cost, confirm, then buy one attempt. While a cooldown
 * runs, the clear button replaces the challenge button.
 */
using UnityEngine;
using System.Collections.Generic;
using bralania.god.common;
using bralania.core;
using bralania.god.battle;
using bralania.god.basal;
using bralania.god.battlestage;
using bralania.god.totemsecret;
using bralania.god.server;
using bralania.god.main;

class TotemSecretPanelController : MonoBehaviour {

	public GameObject backBtn;
	public GameObject explainBtn;
	public GameObject challangeBtn;
	public GameObject buyBtn;
	public GameObject countLabel;
	public GameObject awardGrid;
	public GameObject awardItem;
	public GameObject item;
	public GameObject itemGrid;
	public GameObject prevBtn;
	public GameObject nextBtn;
	public GameObject scorllView;//UIScrollView控件
	public GameObject exchangeBtn;
	public GameObject clearBtn;
	public GameObject cdLabel;

	/// <summary>
	/// Item objects are reused across rebuilds: GetShowGameObjectList receives the previous list
	/// along with the needed count.
	/// </summary>
	private List<GameObject> itemList;
	private TotemSecretModel model;
	private List<GameObject> awardItemList;
	private UIGrid grid;
	private UIGrid awardUIGrid;
	private UIButton challangeBtnUIB;
	private BoxCollider challangeBtnBC;

	/// <summary>
	/// Dirty flag consumed by Update. It is set on enable and whenever the domain-changed event
	/// fires.
	/// </summary>
	private bool isChanged = false;

	// Use this for initialization
	void Start () {
		// These cached components are used only from Update and the handlers. Unity runs Start
		// after the first OnEnable but before the first Update, so the rebuild requested in
		// OnEnable finds them set.
		grid = itemGrid.GetComponent<UIGrid> ();
		challangeBtnUIB = challangeBtn.GetComponent<UIButton> ();
		challangeBtnBC = challangeBtn.GetComponent<BoxCollider> ();
		awardUIGrid = awardGrid.GetComponent<UIGrid> ();
	}

	/// <summary>
	/// 兑换按钮
	/// </summary>
	/// <param name="obj">Object.</param>
	private void OnClickExchangeBtnHandler(GameObject obj){
		God.AudioManager.PlayAudio (GodAudioName.COMMON_CLICK);
		God.ViewManager.OpenView (ViewKeys.EXCHANGE_VIEW,bralania.god.shop.ShopType.TOTEM);
	}

	/// <summary>
	/// onClick is assigned rather than added, so re-enabling replaces each handler instead of
	/// stacking it. isChanged makes the first Update after enabling redraw everything.
	/// </summary>
	void OnEnable(){
		isChanged = true;
		//设置按钮回调事件
		UIEventListener.Get (this.backBtn).onClick = OnClickCloseHandler;
		UIEventListener.Get (this.explainBtn).onClick = OnClickExplainBtnHandler;
		UIEventListener.Get (this.challangeBtn).onClick = OnChallengeBtnHandler;
		UIEventListener.Get (this.buyBtn).onClick = OnBuyBtnHandler;
		UIEventListener.Get (this.prevBtn).onClick = OnClickPrevBtnHandler;
		UIEventListener.Get (this.nextBtn).onClick = OnClickNextBtnHandler;
		UIEventListener.Get (this.exchangeBtn).onClick = OnClickExchangeBtnHandler;
		UIEventListener.Get (this.clearBtn).onClick = OnClickClearBtnHandler;
		God.Context.GetTotemSecretEvents ().onChangedTotemSecretDomain.Add (this.OnChangedTotemSecretDomainHandler);
		God.Context.GetMainEvents ().onResourceChanged.Add (ResourceChangedHandler);
		God.Context.GetMainEvents ().onGuideOperate.Add (GuideOperateHandler);
		God.Events.BattleStage.onReadyToStartBattle.Add (OnReadyToStartBattleHandler);
	}

	void OnDisable(){
		// Unsubscribes the guide, domain and resource handlers added in OnEnable.
		God.Context.GetMainEvents ().onGuideOperate.Remove (GuideOperateHandler);
		God.Context.GetTotemSecretEvents ().onChangedTotemSecretDomain.Remove (this.OnChangedTotemSecretDomainHandler);
		God.Context.GetMainEvents ().onResourceChanged.Remove (ResourceChangedHandler);
	}

	/// <summary>
	/// 引导事件回调
	/// </summary>
	/// <param name="info">Info.</param>
	private void GuideOperateHandler(EventInfo<GuideOperateArgs, System.Object> info){
		// A guide step for this mode takes the same path as a real click on the challenge button,
		// including the attempt check.
		if (info.Args.Type == GodOperationType.CHANLLENGE_TOTEM_SECRET) {
			this.OnChallengeBtnHandler (challangeBtn);
		}
	}

	/// <summary>
	/// 清除倒计时按钮
	/// </summary>
	/// <param name="obj">Object.</param>
	private void OnClickClearBtnHandler(GameObject obj){
		// Confirming the box runs sureBtnClearCDHandler, which sends the clear request to the
		// server.
		string boxText = string.Format ("是否花费50钻石，清除神兽副本挑战冷却时间？");
		var onSure = new System.Action (sureBtnClearCDHandler);
		ConfirmBoxManager.GetInstance ().OpenConfirmBox (bralania.god.main.ConfirmBoxType.DEFAULT_BOX, boxText, onSure);
	}


	/// <summary>
	/// 清除cd确定按钮
	/// </summary>
	private void sureBtnClearCDHandler(){
		God.GetService<TotemSecretService> ().ClearChallangeSpace (ClearCDCallbackHandler);
	}

	/// <summary>
	/// 清楚cd回调
	/// </summary>
	/// <param name="response">Response.</param>
	private void ClearCDCallbackHandler(GodResponse response){
		// The local cooldown is zeroed only on success; a failed response leaves it unchanged.
		if (response.Succeed) {
			this.GetOwner ().SetSpaceTime (0);
		}
	}

	/// <summary>
	/// 点击上一个按钮
	/// </summary>
	/// <param name="obj">Object.</param>
	private void OnClickPrevBtnHandler(GameObject obj){
		God.AudioManager.PlayAudio (GodAudioName.COMMON_TURNPAGE);
		// Releases any press on the scroll view before nudging it by -10. The next button does the
		// same with +10.
		scorllView.GetComponent<UIScrollView> ().Press (false);
		scorllView.GetComponent<UIScrollView> ().Scroll (-10);
	}

	/// <summary>
	/// 点击下一个按钮
	/// </summary>
	/// <param name="obj">Object.</param>
	private void OnClickNextBtnHandler(GameObject obj){
		God.AudioManager.PlayAudio (GodAudioName.COMMON_TURNPAGE);
		scorllView.GetComponent<UIScrollView> ().Press (false);
		scorllView.GetComponent<UIScrollView> ().Scroll (10);
	}

	/// <summary>
	/// 资源改变的回调
	/// </summary>
	/// <param name="info">Info.</param>
	private void ResourceChangedHandler(EventInfo<ResourceChangedArgs, System.Object> info){
		// Any resource change refreshes the attempts label and the buy button without a full
		// rebuild.
		SetCountLabel ();
	}

	/// <summary>
	/// 领域数据改变通知
	/// </summary>
	/// <param name="info">Info.</param>
	private void OnChangedTotemSecretDomainHandler(EventInfo<System.EventArgs, System.Object> info){
		// Only marks the panel dirty; the rebuild happens in the next Update.
		this.isChanged = true;

	}

	/// <summary>
	/// 点击购买按钮
	/// </summary>
	/// <param name="obj">Object.</param>
	private void OnBuyBtnHandler(GameObject obj){
		God.AudioManager.PlayAudio (GodAudioName.COMMON_CLICK);
		// First step of buying: ask the server for the cost. The dialog opens in the callback.
		God.GetService<ResourcesService> ().GetBuyResourceCost (ResourcesType.TOTEM_SECRET_TIMES.GetName (),GetBuyResourceCostCallBack);
	}

	/// <summary>
	/// 购买花费数量回调
	/// </summary>
	/// <param name="response">Response.</param>
	private void GetBuyResourceCostCallBack(GodResponse response){
		if (response.Succeed) {
			dto.ActionResultDTO dto = response.GetDTO<dto.ActionResultDTO>();
			//设置model
			ResourceOwner owner = DomainUtil.ResourceOwner;
			// If the owner has no attempts resource, no dialog opens.
			if(owner.HasResource(ResourcesType.TOTEM_SECRET_TIMES)){
				// The returned result is stored as BuyCost on the resource before the dialog text
				// reads it back through GetBuyCost.
				owner.GetResourceByType (ResourcesType.TOTEM_SECRET_TIMES).BuyCost = ActionResult.Create (dto);
				
				
				Resource res = GetResourceOwner().GetResourceByType(ResourcesType.TOTEM_SECRET_TIMES);
				string cost = res.GetBuyCost().GetExpectValue() + ResourcesTypes.GetDesc(ResourcesType.DIAMOND);
				int buyTime = res.BuyTime;
				int buyMaxTime = res.BuyMaxTime;
				// Example: an expected value of 20, with two bought out of five per day, fills the
				// text with 20 plus the diamond description, 2 and 5.
				string boxText = string.Format ("是否花费{0}购买1次挑战次数？\n今日已购买{1}次（每日{2}次）",cost,buyTime,buyMaxTime);
				// This action goes in the same slot as onSure in the clear-cooldown flow, so
				// confirming buys an attempt.
				var onCancel = new System.Action (sureBtnBuyResHandler);
				ConfirmBoxManager.GetInstance ().OpenConfirmBox (ConfirmBoxType.DEFAULT_BOX, boxText, onCancel);
			}
			
		}
	}

	/// <summary>
	/// 确认购买
	/// </summary>
	private void sureBtnBuyResHandler(){
		God.GetService<ResourcesService> ().BuyResource (ResourcesType.TOTEM_SECRET_TIMES.GetName(), 1);
	}

	/// <summary>
	/// 点击挑战按钮
	/// </summary>
	/// <param name="obj">Object.</param>
	private void OnChallengeBtnHandler(GameObject obj){
		God.AudioManager.PlayAudio (GodAudioName.COMMON_CLICK);
		//如果有剩余次数
		if (GetTotemSecretCount () > 0) {
			//打开编队
			Attr initData = new Attr ();
			initData.Set ("formationID", 1022000600);
			// The formation receives the selected model's ItemID, so the challenge targets the
			// highlighted item.
			initData.Set ("totemItemID", this.Model.ItemID);
			DomainUtil.FormationOwner.OpenFormation (initData);
		} else {
			//弹出提示
			God.Context.GetMainEvents ().onRequestTipBoxOpen.Trigger (this, TipBoxArgs.Create ("次数不足"
				, 1.5f));
		}
	}

	/// <summary>
	/// 开启战斗
	/// </summary>
	/// <param name="info">Info.</param>
	private void OnReadyToStartBattleHandler(bralania.core.EventInfo<System.Object, StageBattlefield> info){
		// Only totem secret battles save the index, so other battles leave the stored selection
		// alone.
		if (info.Sender.Type == BattleType.TOTEM_SECRET) {
			//记住开始战斗的索引
			God.LocalData.SetString("TOTEM_SECRET_CURR_CHALLENGE_INDEX",CurrChallengeIndex.ToString());
		}
	}

	/// <summary>
	/// 点击副本说明按钮
	/// </summary>
	/// <param name="obj">Object.</param>
	private void OnClickExplainBtnHandler(GameObject obj){
		God.AudioManager.PlayAudio (GodAudioName.COMMON_CLICK);
		// The description prefab loads asynchronously. LoadCallback then opens it as pop box 1,
		// the same value that prefab's controller passes when requesting close.
		God.AS.Load<GameObject> ( TotemSecretAssetBundleName.TOTEMSECRET_PANEL, "TotemSecretDescPanel", LoadCallback);
	}

	private void LoadCallback(GameObject obj){
		God.Context.GetMainEvents ().onRequestPopBoxOpen.Trigger (this, RequestPopBoxOpenArgs.Create (1, obj));
	}

	/// <summary>
	/// 点击返回键
	/// </summary>
	/// <param name="obj">Object.</param>
	private void OnClickCloseHandler(GameObject obj){
		God.AudioManager.PlayAudio (GodAudioName.COMMON_RETURN);
		God.ViewManager.CloseView (ViewKeys.TOTEMSECRET_VIEW);
	}

	/// <summary>
	/// 标记当前挑战的index。
	/// </summary>
	int CurrChallengeIndex{ get; set; }

	// Update is called once per frame
	void Update () {

		if (isChanged) {
			isChanged = false;
			// The challenge and clear buttons are mutually exclusive; both depend on whether a
			// cooldown is running.
			this.challangeBtn.SetActive (!this.GetOwner ().HasSpaceTime ());
			this.clearBtn.SetActive (this.GetOwner ().HasSpaceTime ());
			if (!this.GetOwner ().HasSpaceTime ()) {
				// Without a cooldown the countdown text is blanked here, because the per-frame
				// refresh below runs only while a cooldown is active.
				this.cdLabel.SetLabelText (string.Empty,UILabel.Effect.Shadow);
			}

			List<TotemSecretModel> dataList = GetOwner ().GetTotemSecretModelList ();
			itemList = item.GetShowGameObjectList (dataList.Count, itemList, itemGrid, false);
			grid.Reposition ();
			for (int i = 0; i < dataList.Count; i++) {
				TotemSecretItemController controller = itemList [i].GetComponent<TotemSecretItemController>();
				// Setting Model only flags the item; the item redraws itself in its own next
				// Update.
				controller.Model = dataList [i];
				controller.Index = i;
				controller.select.SetActive (false);
				UIEventListener.Get (itemList [i]).onClick = OnClickItemHandler;
			}
			//计算当前副本的位置
			this.CurrChallengeIndex = 0;
			//记住开始战斗的索引
			string localDataValue = God.LocalData.GetString("TOTEM_SECRET_CURR_CHALLENGE_INDEX",string.Empty);
			//如果未记录则重新记录
			if(localDataValue == string.Empty){
				// Picks the last item in the leading run of items that meet the level. If items 0
				// to 2 match and item 3 does not, the index is 2. If item 0 already fails, the
				// index stays 0.
				for (int i = 0; i < dataList.Count; i++) {
					if (!dataList [i].IsMatchLevel()) {
						break;
					}
					this.CurrChallengeIndex = i;
				}
				// Saving the index makes later rebuilds reuse this choice instead of recomputing
				// it.
				God.LocalData.SetString("TOTEM_SECRET_CURR_CHALLENGE_INDEX",CurrChallengeIndex.ToString());
			}else{
				//记住本地的选中项
				this.CurrChallengeIndex= System.Convert.ToInt32(localDataValue);
			}
			
			// Indexing here requires a non-empty list and a saved index below its count. Assigning
			// Model also rebuilds the award preview.
			this.Model = dataList [this.CurrChallengeIndex];
			itemList[this.CurrChallengeIndex].GetComponent<TotemSecretItemController>().select.SetActive(true);

			// Indices 0 and 1 keep the default scroll position; later ones move the strip.
			if(this.CurrChallengeIndex>1){
				//还需要将当前挑战的地方定位够中央
				this.ShowChallangePosition(this.CurrChallengeIndex,dataList.Count);
			}

			//设置剩余挑战次数
			SetCountLabel ();
			// Runs after Model is set because it reads Model's level check.
			CheckChallangeBtn ();
		}
		// Sits outside the dirty block, so the countdown updates every frame while the cooldown
		// lasts.
		if (this.GetOwner ().HasSpaceTime ()) {
			//更新时间
			this.cdLabel.SetLabelText (this.GetOwner ().GetSpaceTimeDesc (),GodColor.GREEN,UILabel.Effect.Shadow);
		}
	}

	/// <summary>
	/// Scrolls from the reset position by one item width per index, plus a fixed 70. A view width
	/// of 700 with 7 items gives 100 per item, so index 3 moves by -300 + 70 = -230.
	/// </summary>
	private void ShowChallangePosition(int index,int count){
		UIScrollView uisv = this.scorllView.GetComponent<UIScrollView>();
		float viewWidth = this.scorllView.GetComponent<UIPanel>().GetViewSize().x;
		uisv.ResetPosition ();
		uisv.MoveRelative (new Vector3 (-(viewWidth / count) * index + 70, 0, 0));
	}

	private void CheckChallangeBtn(){
		// Both the button's look and its collider follow the level check. An item below the
		// required level can be selected but not challenged.
		if (Model.IsMatchLevel ()) {
			challangeBtnUIB.state = UIButtonColor.State.Normal;
		} else {
			challangeBtnUIB.state = UIButtonColor.State.Disabled;
		}
		this.challangeBtnBC.enabled = Model.IsMatchLevel ();
	}

	/// <summary>
	/// Rebuilds the award icons for the given model, reusing objects the same way as the item
	/// strip. Each icon opens a tooltip on click.
	/// </summary>
	private void SetAward(TotemSecretModel model){
		List<Award> awardList = model.GetPreviewAwardList ();
		awardItemList = awardItem.GetShowGameObjectList (awardList.Count, awardItemList, awardGrid, false);
		awardUIGrid.Reposition ();
		for (int i = 0; i < awardList.Count; i++) {
			PackageIconController controller = awardItemList [i].GetComponent<PackageIconController>();
			controller.SetIcon (awardList [i].ItemID);
			UIEventListener.Get (awardItemList [i]).onClick = OnClickAwardHandler;
		}
	}

	/// <summary>
	/// 点击奖励预览UI
	/// </summary>
	/// <param name="obj">Object.</param>
	private void OnClickAwardHandler(GameObject obj){
		God.AudioManager.PlayAudio (GodAudioName.COMMON_CLICK);
		ToolTipsManager.GetInstance ().ShowTips (obj.GetComponent<PackageIconController>().ItemID, string.Empty);
	}

	private void SetCountLabel(){
		countLabel.SetLabelText(string.Format ("今日剩余次数：{0}次",GetTotemSecretCount()),UILabel.Effect.Shadow);
		// The buy button shows only when no attempts are left.
		this.buyBtn.SetActive (GetTotemSecretCount () <= 0);
	}

	/// <summary>
	/// 点击项条UI
	/// </summary>
	/// <param name="obj">Object.</param>
	private void OnClickItemHandler(GameObject obj){
		TotemSecretItemController controller = obj.GetComponent<TotemSecretItemController>();
		// Setting Model first refreshes the award preview before the highlight moves.
		Model = controller.Model;
		God.AudioManager.PlayAudio (GodAudioName.COMMON_CLICK);
		foreach (GameObject go in itemList) {
			go.GetComponent<TotemSecretItemController>().select.SetActive(false);
		}
		controller.select.SetActive(true);
		CheckChallangeBtn ();
		// The new index is kept only in memory until a totem secret battle starts and saves it.
		this.CurrChallengeIndex = controller.Index;
	}

	/// <summary>
	/// Every assignment, including reassigning the same model, rebuilds the award preview.
	/// </summary>
	private TotemSecretModel Model{
		get{ return model; }
		set{ 
			model = value; 
			SetAward (model);
		}
	}

	/// <summary>
	/// 获得神兽副本数量
	/// </summary>
	private int GetTotemSecretCount(){
		// Returns the Number of the attempts resource held by the ResourceOwner domain.
		return GetResourceOwner ().GetResourceByType(ResourcesType.TOTEM_SECRET_TIMES).Number;
	}

	private ResourceOwner GetResourceOwner(){
		return God.GetDomain<ResourceOwner> ();
	}

	private TotemSecretOwner GetOwner(){
		return God.GetDomain<TotemSecretOwner> ();
	}

}
