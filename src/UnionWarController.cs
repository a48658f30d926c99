/*
 * Drives the union-war screen. It shows a castle list for either the opponent or the own side,
 * action-point and star-progress readouts, and countdowns for action-point recovery and war end.
 * Castle items are built once in Start and kept in castleMap by castle Index; later refreshes
 * reuse them with the castle data of the current CampType. Union and resource events are
 * subscribed in OnEnable and removed in OnDisable, and every click handler first collapses the
 * chat panel through UnionWarChatController.Reset.
 */
using bralania.core;
using bralania.god.basal;
using bralania.god.common;
using bralania.god.contentTip;
using bralania.god.main;
using bralania.god.server;
using bralania.god.union;
using System;
using System.Collections.Generic;
using UnityEngine;
class UnionWarController : MonoBehaviour {

	public GameObject actionPointLabel;
	public GameObject actionPointRefreshTime;
	public GameObject buyActionPointBtn;
	public GameObject ownUnionName;
	public GameObject ownUnionProgressBar;
	public GameObject ownUnionProgressValue;
	public GameObject opponentUnionName;
	public GameObject opponentUnionProgressBar;
	public GameObject opponentUnionProgressValue;
	public GameObject endTimeLabel;
	public GameObject descBtn;
	public GameObject ownBtn;
	public GameObject opponentBtn;
	public GameObject closeBtn;
	public GameObject castlePanel;
	public GameObject scrollView;
	public GameObject castleIns;
	public GameObject chatPanel;
	
	private List<GameObject> castleList = new List<GameObject>();
	private Dictionary<int, GameObject> castleMap = new Dictionary<int, GameObject>();

	private void Start() {
		// Starts on the opponent camp. Only ChangeCampType sets the side buttons and sends the
		// camp request, and Start does not call it.
		CampType = UnionWarCampType.OPPONENT;
		InitCastle();
		AddGameObjectHandler();
	}
	
	#region 本方对方城堡管理
	
	private void InitCastle() {
		UnionWarModelOwner model = DomainUtil.UnionWarModelOwner;
		GodUnityUtil.GetShowGameObjectList(castleIns, model.CastleCount, castleList, scrollView);
		for (int i = 0; i < castleList.Count; i++) {
			castleList[i].GetComponent<UnionWarCastleController>().Init(model.GetCastleModelList()[i]);
			// Add throws ArgumentException on a repeated Index, and castleMap is never cleared, so
			// InitCastle runs only once, from Start.
			castleMap.Add(model.GetCastleModelList()[i].Index, castleList[i]);
		}
	}

	#endregion
	
	#region 按钮监听
	
	private void AddGameObjectHandler() {
		UIEventListener.Get(descBtn).onClick = ClickDescBtnHandler;
		UIEventListener.Get(ownBtn).onClick = ClickOwnBtnHandler;
		UIEventListener.Get(opponentBtn).onClick = ClickOpponentBtnHandler;
		UIEventListener.Get(closeBtn).onClick = ClickCloseBtnHandler;
		UIEventListener.Get(buyActionPointBtn).onClick = ClickBuyActionPointBtnHandler;
		UIEventListener.Get(scrollView).onClick = ClickScrollViewHandler;
	}

	void ClickScrollViewHandler(GameObject obj) {
		ResetChatPanel ();
	}

	private void ClickBuyActionPointBtnHandler(GameObject obj) {
		ResetChatPanel ();
		ConfirmBoxManager.GetInstance().OpenConfirmBox(ConfirmBoxType.BUY_RES_BOX, new object[] { ResourcesType.GVG_ACTION_POINT });
	}
	
	private void ClickDescBtnHandler(GameObject obj) {
		ResetChatPanel ();
		God.AudioManager.PlayAudio(GodAudioName.COMMON_CLICK, false);
		// Loads the explain panel from the union activity bundle; LoadCallback receives the loaded
		// object.
		God.AS.Load<GameObject>(UnionAssetBundleName.UNION_ACTIVITY, "UnionActivityExplainPanel", LoadCallback);
	}

	private void LoadCallback(GameObject obj) {
		// Type is set before the pop-box request, so the panel is already set to UNION_WAR when it
		// opens.
		obj.GetComponent<UnionActivityExplainController>().Type = UnionActivityType.UNION_WAR;
		MainEvents mainEvents = MainEventsEx.GetMainEvents(God.Context);
		mainEvents.onRequestPopBoxOpen.Trigger(this, RequestPopBoxOpenArgs.Create(1, obj));
	}
	
	private void ClickOwnBtnHandler(GameObject obj) {
		ResetChatPanel ();
		God.AudioManager.PlayAudio(GodAudioName.COMMON_CLICK, false);
		ChangeCampType(UnionWarCampType.OWN_SIDE);
	}
	
	private void ClickOpponentBtnHandler(GameObject obj) {
		ResetChatPanel ();
		God.AudioManager.PlayAudio(GodAudioName.COMMON_CLICK, false);
		ChangeCampType(UnionWarCampType.OPPONENT);
	}

	private void RequestCampInfo() {
		// Sends the war ID and the union ID of the camp chosen by CampType, with no callback; the
		// screen redraws from the union events it handles.
		God.GetService<UnionWarService> ().GetUnionWarCampInfo (DomainUtil.UnionWar.ID, DomainUtil.UnionWar.GetCamp (CampType).UnionID, null);
	}
	
	private void ClickCloseBtnHandler (GameObject obj) {
		ResetChatPanel ();
		God.AudioManager.PlayAudio (GodAudioName.COMMON_CLOSEUI, false);
		CloseHandler ();
	}
	
	private void CloseHandler () {
		// Resets to the opponent camp before closing, which also sends a camp request.
		ChangeCampType(UnionWarCampType.OPPONENT);
		castlePanel.SetActive (false);
		God.AudioManager.PlayAudio (GodAudioName.COMMON_CLOSEUI, false);
		God.ViewManager.CloseView (ViewKeys.UNION_WAR_VIEW);
	}

	#endregion
	
	private UnionWarCampType CampType {set; get;}

	private void ResetChatPanel() {
		UnionWarChatController chatController = chatPanel.GetComponent<UnionWarChatController> ();
		chatController.Reset ();
	}

	private void Update() {
		SetTimeLabel();
	}
	
	private void OnEnable(){
		AddHandler();
		// 重置城堡列表位置
		scrollView.GetComponent<UIScrollView>().ResetPosition();
		// Along with ResetPosition, the clip offset and local position are zeroed so the castle
		// list starts back at its origin.
		scrollView.GetComponent<UIPanel>().clipOffset = new Vector2(0,0);
		scrollView.transform.localPosition = new Vector2(0, 0);
		ResetChatPanel ();
	}
	
	private void ChangeCampType(UnionWarCampType type) {
		CampType = type;
		// Shows only the button that switches to the other side. While OPPONENT is shown, ownBtn
		// is visible and opponentBtn hidden; OWN_SIDE is the reverse.
		ownBtn.SetActive(CampType.Equals(UnionWarCampType.OPPONENT));
		opponentBtn.SetActive(CampType.Equals(UnionWarCampType.OWN_SIDE));
		RequestCampInfo ();
	}
	
	private void AddHandler() {
		UnionEvents unionEvent = UnionEventsEx.GetUnionEvents(God.Context);
		unionEvent.onUnionWarChanged.Add(UnionWarChangedHandler);
		unionEvent.onUnionWarCastleChanged.Add(UnionWarCastleChangedHandler);
		
		MainEvents mainEvents = MainEventsEx.GetMainEvents(God.Context);
		mainEvents.onResourceChanged.Add(ResourceChangedHandler);
	}
	
	private void UnionWarChangedHandler(EventInfo<EventArgs, object> Info) {
		// A war change refreshes action points, both camps' stars and the castles; a castle change
		// refreshes only the castles.
		UpdateActionPoint();
		UpdateVSInfo();
		UpdateCastleListInfo();
	}
	
	private void UnionWarCastleChangedHandler(EventInfo<EventArgs, object> Info) {
		UpdateCastleListInfo();
	}
	
	private void ResourceChangedHandler (EventInfo<ResourceChangedArgs, object> Info){
		if (Info.Args.GetResourcesType ().Equals (ResourcesType.GVG_ACTION_POINT)) {
			UpdateActionPoint();
		}
	}
	
	// 公会战行动力 更新
	private void UpdateActionPoint() {
		// Shown as current/max, for example 3/10. Below the maximum the recovery countdown and the
		// buy button are visible; at the maximum both are hidden.
		GodUnityUtil.SetLabelText(actionPointLabel, "行动力:" + DomainUtil.ResourceOwner.GetResourceNum(ResourcesType.GVG_ACTION_POINT) + "/" + DomainUtil.ResourceOwner.GetResourceByType(ResourcesType.GVG_ACTION_POINT).MaxNumber, GodColors.GetColor(GodColor.YELLOW), UILabel.Effect.Outline8, GodColor.BLACK);
		bool isFull = DomainUtil.ResourceOwner.GetResourceByType(ResourcesType.GVG_ACTION_POINT).IsFull();
		actionPointRefreshTime.SetActive(!isFull);
		buyActionPointBtn.SetActive(!isFull);
	}
	
	// 本方对方 城堡列表 更新
	private void UpdateCastleListInfo() {
		foreach (int index in castleMap.Keys) {
			// Each item gets the castle at its own index from the camp chosen by CampType, so
			// switching sides reuses the same items.
			castleMap[index].GetComponent<UnionWarCastleController>().UpdateCastle(DomainUtil.UnionWar.GetCastle(CampType, index));
		}
	}
	
	// 公会1 VS 公会2 公会名 公会星星进度
	private void UpdateVSInfo() {
		UnionWarCamp ownUnion = GetCamp(UnionWarCampType.OWN_SIDE);
		UnionWarCamp opponentUnion = GetCamp(UnionWarCampType.OPPONENT);
		GodUnityUtil.SetLabelText(ownUnionName, ownUnion.UnionName, GodColors.GetColor(GodColor.YELLOW), UILabel.Effect.Outline8, GodColor.BLACK);
		// Fill ratio is Star / MaxStar in float: 6 of 9 stars gives about 0.667 and the text 6/9.
		// A MaxStar of 0 yields NaN or infinity, not an exception.
		ownUnionProgressBar.GetComponent<UISlider>().value = (float)ownUnion.Star / (float)ownUnion.MaxStar;
		GodUnityUtil.SetLabelText(opponentUnionName, opponentUnion.UnionName, GodColors.GetColor(GodColor.YELLOW), UILabel.Effect.Outline8, GodColor.BLACK);
		opponentUnionProgressBar.GetComponent<UISlider>().value = (float)opponentUnion.Star / (float)opponentUnion.MaxStar;
		GodUnityUtil.SetLabelText(ownUnionProgressValue, ownUnion.Star + "/" + ownUnion.MaxStar, GodColors.GetColor(GodColor.YELLOW), UILabel.Effect.Outline8, GodColor.BLACK);
		GodUnityUtil.SetLabelText(opponentUnionProgressValue, opponentUnion.Star + "/" + opponentUnion.MaxStar, GodColors.GetColor(GodColor.YELLOW), UILabel.Effect.Outline8, GodColor.BLACK);
	}
	
	private UnionWarCamp GetCamp(UnionWarCampType type) {
		return War.GetCamp(type);
	}
	
	private void SetTimeLabel() {
		// 清空
		GodUnityUtil.SetLabelText(actionPointRefreshTime, string.Empty, UILabel.Effect.Shadow);
		GodUnityUtil.SetLabelText(endTimeLabel, string.Empty, UILabel.Effect.Shadow);
		
		// Both labels are cleared every frame and refilled only while their remaining time is
		// positive, so an elapsed timer leaves its label blank.
		long actionPointColdDt = DomainUtil.ResourceOwner.GetResourceByType(ResourcesType.GVG_ACTION_POINT).GetRecoverTime();
		if (actionPointColdDt > 0) {
			GodUnityUtil.SetLabelText(actionPointRefreshTime, CommonUtil.GetTimeTextByFormat_1(actionPointColdDt), GodColors.GetColor(GodColor.GREEN), UILabel.Effect.Outline8, GodColor.BLACK);
		}
		
		long warEndDt = War.EndTime - GodClock.GetServerTime();
		if (warEndDt > 0) {
			GodUnityUtil.SetLabelText(endTimeLabel, CommonUtil.GetTimeTextByFormat_1(warEndDt), GodColors.GetColor(GodColor.GOLD), UILabel.Effect.Outline8, GodColor.BLACK);
		}
	}
	
	private void OnDisable() {
		// Removes the same handlers AddHandler registered in OnEnable, so a hidden screen receives
		// no union or resource events.
		RemoveHandler();
	}
	
	private void RemoveHandler() {
		UnionEvents unionEvent = UnionEventsEx.GetUnionEvents(God.Context);
		unionEvent.onUnionWarChanged.Remove(UnionWarChangedHandler);
		unionEvent.onUnionWarCastleChanged.Remove(UnionWarCastleChangedHandler);
		
		MainEvents mainEvents = MainEventsEx.GetMainEvents(God.Context);
		mainEvents.onResourceChanged.Remove(ResourceChangedHandler);
	}
	
	private UnionWar War {
		get {
			return DomainUtil.UnionWar;
		}
	}
}
