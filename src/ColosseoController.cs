/*
 * Drives the arena screen. OnEnable refreshes the coin and diamond labels, subscribes to arena,
 * view, resource, formation and content-tip events, binds the button clicks, starts the cooldown
 * display and loads the lord's avatar. OnDisable disposes the avatar and unsubscribes. Most arena
 * data is redrawn in Update behind the IsChange dirty flag, which OnEnable and the arena-change
 * event raise, so several changes in one frame cause a single redraw. The avatar arrives through
 * two chained asset loads, first the model and then its shadow, and is registered with
 * FighterAvatarManager under the Colosseo key that both LoadAvatarCallback and OnDisable dispose
 * by.
 */
using System;
using bralania.core;
using bralania.god.basal;
using bralania.god.battlestage;
using bralania.god.colosseo;
using bralania.god.common;
using bralania.god.contentTip;
using bralania.god.fighter;
using bralania.god.formation;
using bralania.god.main;
using bralania.god.player;
using bralania.god.server;
using bralania.god.shop;
using UnityEngine;
using System.Collections.Generic;
using System.Collections;
using dto;

public class ColosseoController : MonoBehaviour
{

		/// <summary>
		/// Dirty flag that Update reads and clears. Setting it true schedules a full redraw of
		/// ranks, power, awards, opponents, challenge count, cooldown and red point on the next
		/// frame.
		/// </summary>
		public bool IsChange {
				get;
				private set;
		}

		public GameObject avatarContainer;
		public GameObject power;
		public GameObject myRank;
		public GameObject highRank;
		public GameObject leftTime;
		public GameObject closeBtn;
		public GameObject ruleBtn;
		public GameObject rankBtn;
		public GameObject fightRecordBtn;
		public GameObject exchangeBtn;
		public GameObject changePlayerBtn;
		public GameObject formationBtn;
		public GameObject buyBtn;
		public GameObject awardList;
		public GameObject recordRedPoint;
		public GameObject coinLabel;
		public GameObject buyCoin;
		public GameObject diamondLabel;
		public GameObject buyDiamond;
		/// <summary>
		/// Row objects for opponents, reused between redraws by passing the previous list back into
		/// GodUnityUtil.GetShowGameObjectList.
		/// </summary>
		private List<GameObject> playerList;
		public GameObject playerGrid;
		public GameObject playerIns;

		public List<string> animePrexList;
		/// <summary>
		/// Fiber handle of the pending DoAnime. It stays zero until one is started, so
		/// AvatarClickHandler stops a fiber only when this is positive.
		/// </summary>
		private uint animeID;
	
		private int curIndex;
	
		private GameObject avatar;
	/// <summary>
	/// Order matters: AvatarClickHandler treats index 2 as CELEBRATE, and DoAnime uses index 3 for
	/// READY.
	/// </summary>
	private List<AvatarState> avatarStateList = new List<AvatarState> {
		AvatarState.ATTACK_1,
		AvatarState.ATTACK_2,
		AvatarState.CELEBRATE,
		AvatarState.READY
	};

	/// <summary>
	/// Sub-views that open over the arena screen. ViewClosedHandler re-shows the avatar only once
	/// none of these is open.
	/// </summary>
	private List<string> viewKeyList = new List<string>{
		ViewKeys.COLOSSEO_RANK_PLAYER_VIEW,
		ViewKeys.COLOSSEO_RANK_VIEW,
		ViewKeys.COLOSSEO_RECORD_VIEW,
		ViewKeys.COLOSSEO_RULE_VIEW,
		ViewKeys.FORMATION_VIEW,
		ViewKeys.EXCHANGE_VIEW
	};

	public GameObject leftTimeContainer;
	public GameObject cdContainer;
	public GameObject cdLabel;
	public GameObject clearCDBtn;

		/// <summary>
		/// Server time of the last accepted opponent refresh. It starts at zero, so the first click
		/// passes the throttle in ClickChangePlayerBtnHandler.
		/// </summary>
		private long refreshTime;
		/// <summary>
		/// IsChange is raised here so the first Update after enabling redraws everything.
		/// UpdateMyself reloads the avatar that OnDisable disposed.
		/// </summary>
		private void OnEnable ()
		{
				UpdateCoin();
				UpdateDiamond();
				IsChange = true;
				avatarContainer.SetActive (true);
				AddHandler ();
				UpdateCD ();
				UpdateMyself ();
		}
		private void OnDisable ()
		{
				// Disposing by the shared key releases the avatar registered in
				// LoadShadowCallback. The field is cleared so clicks and DoAnime find no avatar
				// while the screen is disabled.
				FighterAvatarManager.GetIns().DisposeAvatar("Colosseo");
				avatar = null;
				avatarContainer.SetActive (false);
				RemoveHandler ();
		}

    private void OnClickBuyCoinHandler(GameObject obj)
    {
        ConfirmBoxManager.GetInstance().OpenConfirmBox(ConfirmBoxType.BUY_RES_BOX, new object[] { ResourcesType.COIN });
    }

    private void OnClickBuyDiamondHandler(GameObject obj)
    {
        DomainUtil.VIPOwner.OpenVIPView(VIPViewType.CHARGE);
    }

		/// <summary>
		/// Only coin and diamond changes update a label here and other resource types are ignored.
		/// Challenge-count changes are handled by ColosseoChallengeTimeHandler, which is subscribed
		/// to the same event.
		/// </summary>
		private void OnResourceChangedHandler (EventInfo<ResourceChangedArgs, object> info)
		{
			if (info.Args.GetResourcesType().Equals(ResourcesType.COIN))
			{
					UpdateCoin();
			}
			else if (info.Args.GetResourcesType().Equals(ResourcesType.DIAMOND))
			{
					UpdateDiamond();
			}
		}

		private void UpdateCoin()
		{
				var num = DomainUtil.ResourceOwner.GetResourceNum(ResourcesType.COIN);
				GodUnityUtil.SetLabelText (coinLabel, num.ToString() , GodColor.YELLOW, UILabel.Effect.Shadow);
		}

		private void UpdateDiamond()
		{
				var num = DomainUtil.ResourceOwner.GetResourceNum(ResourcesType.DIAMOND);
				GodUnityUtil.SetLabelText (diamondLabel, num.ToString() , GodColor.BLUE, UILabel.Effect.Shadow);
		}

		/// <summary>
		/// Each event subscription here has a matching Remove in RemoveHandler, and the two must
		/// stay in step. A subscription without its Remove would keep firing after the screen is
		/// disabled. Click handlers are assigned with =, so re-enabling replaces them rather than
		/// stacking them.
		/// </summary>
		private void AddHandler ()
		{
			ColosseoEvents events = ColosseoEventsEx.GetColosseoEvents (God.Context);
			events.GetOnColosseoChange ().Add (ColosseoChangeHandler);
			events.GetOnColosseoRankChange ().Add (ColosseoRankChangeHandler);
			events.GetOnChallengeCDFinish ().Add (CDFinishHandler);
			God.Events.View.onClosed.Add (ViewClosedHandler);
			God.Events.View.onOpened.Add (ViewOpenedHandler);
			MainEvents mainEvents = MainEventsEx.GetMainEvents (God.Context);
			mainEvents.onResourceChanged.Add (ColosseoChallengeTimeHandler);
			FormationEvents formationEvents = FormationEventsEX.GetFormationEvents (God.Context);
			formationEvents.onFormationCompleted.Add (UpdatePowerHandler);
			ContentTipEvents contentTipEvents = ContentTipEventsEx.GetContentTipEvents (God.Context);
			contentTipEvents.onContentTip.Add (ContentTipHandler);
			MainEventsEx.GetMainEvents(God.Context).onResourceChanged.Add(OnResourceChangedHandler);

		UIEventListener.Get (closeBtn).onClick = CloseHandler;
		UIEventListener.Get (ruleBtn).onClick = ClickRuleBtnHandler;
		UIEventListener.Get (rankBtn).onClick = ClickRankBtnHandler;
		UIEventListener.Get (fightRecordBtn).onClick = ClickRecordBtnHandler;
		UIEventListener.Get (exchangeBtn).onClick = ClickExchangeBtnHandler;
		UIEventListener.Get (formationBtn).onClick = ClickFormationBtnHandler;
		UIEventListener.Get (changePlayerBtn).onClick = ClickChangePlayerBtnHandler;
		UIEventListener.Get (buyBtn).onClick = ClickBuyBtnHandler;
		UIEventListener.Get(avatarContainer).onClick = AvatarClickHandler;
		UIEventListener.Get(clearCDBtn).onClick = ClearCDHandler;
        UIEventListener.Get(buyCoin).onClick = OnClickBuyCoinHandler;
        UIEventListener.Get(buyDiamond).onClick = OnClickBuyDiamondHandler;
		}

		private void RemoveHandler ()
		{
			ColosseoEvents events = ColosseoEventsEx.GetColosseoEvents (God.Context);
			events.GetOnColosseoChange ().Remove (ColosseoChangeHandler);
			events.GetOnColosseoRankChange ().Remove (ColosseoRankChangeHandler);
			God.Events.View.onClosed.Remove (ViewClosedHandler);
			God.Events.View.onOpened.Remove (ViewOpenedHandler);
			MainEvents mainEvents = MainEventsEx.GetMainEvents (God.Context);
			mainEvents.onResourceChanged.Remove (ColosseoChallengeTimeHandler);
			FormationEvents formationEvents = FormationEventsEX.GetFormationEvents (God.Context);
			formationEvents.onFormationCompleted.Remove (UpdatePowerHandler);
			events.GetOnChallengeCDFinish ().Remove (CDFinishHandler);
			ContentTipEvents contentTipEvents = ContentTipEventsEx.GetContentTipEvents (God.Context);
			contentTipEvents.onContentTip.Remove (ContentTipHandler);
			MainEventsEx.GetMainEvents(God.Context).onResourceChanged.Remove(OnResourceChangedHandler);
		}


		private void ContentTipHandler (EventInfo<ContentTipEventArgs, object> info)
		{
				if (info.Args.Type.Equals (ContentTipType.COLOSSEO)) {
						UpdateRedPoint ();
				}
		}


		private void UpdatePowerHandler (EventInfo<EventArgs, object> info)
		{
				GodUnityUtil.SetLabelText (power, GetColosseo ().Power.ToString (), UILabel.Effect.Shadow);
		}

		private void ClearCDHandler (GameObject obj)
		{
				God.AudioManager.PlayAudio (GodAudioName.COMMON_CLICK);
				Action sureAction = new Action (sureBtnHandler);
				// The confirm box gets the prompt and sureBtnHandler as its callback, so the
				// clear-cooldown request is sent only if the player confirms.
				ConfirmBoxManager.GetInstance().OpenConfirmBox (ConfirmBoxType.DEFAULT_BOX, new object[] {"确认花费20钻石清除冷却时间？", sureAction});
		}
		
		private void sureBtnHandler ()
		{
				God.GetService<ColosseoService>().SeckillCD (null);
		}

		private void AvatarClickHandler (GameObject obj)
		{
				if (avatar != null) {
						// Random.Range on ints excludes its upper bound, so with four states this
						// picks 0, 1 or 2. READY is reached only through DoAnime.
						curIndex = UnityEngine.Random.Range(0, avatarStateList.Count - 1);
						avatar.GetComponent<Animator>().SetTrigger(AvatarTriggers.GetTriggerName(avatarStateList[curIndex]));
						// After CELEBRATE, a fiber returns the avatar to READY one second later.
						// Any earlier fiber is stopped first, so only the latest celebration
						// schedules the switch.
						if (curIndex == 2) {
								if (animeID > 0)
								{
										God.StopFiber(animeID);
								}
								animeID = God.RunFiber(DoAnime, 0.0f);
						}
				}
		}

		/// <summary>
		/// The avatar may be disposed during the one-second wait, hence the null check before
		/// triggering.
		/// </summary>
		private IEnumerator DoAnime()
		{
				yield return new WaitForSeconds(1.0f);
				curIndex = 3;
				if (avatar != null)
				{
						avatar.GetComponent<Animator>().SetTrigger(AvatarTriggers.GetTriggerName(avatarStateList[curIndex]));
				}
		}


		private void UpdateMyself ()
		{
				Fighter lord = DomainUtil.Player.GetLord();
				// The asset key is built from the lord's AvatarID; for example, ID 12 loads
				// Avatar_12.
				string key = "Avatar_" + lord.AvatarID;
				God.AS.Load <GameObject> (key, lord.AvatarID, LoadAvatarCallback);
		}

		/// <summary>
		/// Any previously registered arena avatar is disposed before the new one is stored, so
		/// repeated enables do not leave two avatars. The shadow load is chained so
		/// LoadShadowCallback can attach the shadow to this avatar.
		/// </summary>
		private void LoadAvatarCallback (GameObject obj)
		{
				FighterAvatarManager.GetIns().DisposeAvatar("Colosseo");
				avatar = obj;
				God.AS.Load <GameObject> ("AvatarShadow", "AvatarShadow", LoadShadowCallback);
		}

		private void LoadShadowCallback (GameObject obj)
		{
				// The shadow becomes a child of the avatar and its local y is set to minus the
				// avatar's local y. For example, an avatar at y 0.3 puts the shadow at -0.3,
				// measured before the avatar is moved to the container origin.
				GodUnityUtil.AddChild (avatar, obj);
				Vector3 pos = obj.transform.localPosition;
				pos.x = 0;
				pos.y = -avatar.transform.localPosition.y;
				pos.z = 0;
				obj.transform.localPosition = pos;
				// The scale is captured before re-parenting and written back afterwards multiplied
				// by 100, so a model at scale 1 shows at 100 inside the UI container.
				Vector3 scale = avatar.transform.localScale * 1f * 100;
				GodUnityUtil.AddChild(avatarContainer, avatar);
				avatar.transform.localPosition = Vector3.zero;
				avatar.transform.localScale = scale;

				// Every renderer, including inactive ones, is drawn five queue slots above this
				// panel's starting render queue and put on layer 5, so the model sorts with this
				// panel's widgets.
				Renderer[] renderers = avatar.GetComponentsInChildren<Renderer>(true);
				foreach (Renderer r in renderers) {
						r.sharedMaterial.renderQueue = gameObject.GetComponent<UIPanel> ().startingRenderQueue + 5;
						r.gameObject.layer = 5;
				}
				// Registration under the Colosseo key is what lets OnDisable and the next
				// LoadAvatarCallback dispose this avatar.
				FighterAvatarManager.GetIns().AddAvatar("Colosseo", avatar);
		}
	

		/// <summary>
		/// This acts only while the arena view is open and the closed view is one of viewKeyList.
		/// If any listed view is still open, the avatar stays hidden; for example, closing the rule
		/// view while the exchange view is open leaves it hidden.
		/// </summary>
		private void ViewClosedHandler (EventInfo<ViewEventArgs, View> info)
		{
				if (God.ViewManager.GetView (ViewKeys.COLOSSEO_VIEW).State == View.ViewState.OPENED && viewKeyList.Contains (info.Sender.Key)) {
						foreach (string key in viewKeyList) {
								if (God.ViewManager.GetView (key).State == View.ViewState.OPENED) {
										return;
								}
						}
					avatarContainer.SetActive (true);
				}
		}
		
		private void ViewOpenedHandler (EventInfo<ViewEventArgs, View> info)
		{
				if (God.ViewManager.GetView (ViewKeys.COLOSSEO_VIEW).State == View.ViewState.OPENED && viewKeyList.Contains (info.Sender.Key)) {
				}
		}

		private void ColosseoChallengeTimeHandler (EventInfo<ResourceChangedArgs, object> info)
		{
				UpdateResource ();
		}

		/// <summary>
		/// During cooldown the challenge count is hidden; otherwise it shows as left/max, such as
		/// 3/5. The buy button appears only when no challenges are left.
		/// </summary>
		private void UpdateResource ()
		{
				leftTimeContainer.SetActive (!GetColosseo ().IsCDing ());
				GodUnityUtil.SetLabelText (leftTime, GetLeftChallengeTime ().ToString () + "/" + GetMaxChallengeTime ().ToString (), UILabel.Effect.Shadow);
				buyBtn.SetActive (GetLeftChallengeTime ().Equals (0));
		}

		private void ColosseoChangeHandler (EventInfo<EventArgs, object> info)
		{
				IsChange = true;
		}

	/// <summary>
	/// A rank change makes ColosseoService enter again, with no response callback.
	/// </summary>
	private void ColosseoRankChangeHandler (EventInfo<ColosseoRankChangeEvent, object> info)
	{
		God.GetService<ColosseoService>().Enter (null);
	}

	private void CloseHandler (GameObject obj)
	{
			God.AudioManager.PlayAudio (GodAudioName.COMMON_RETURN);
			God.ViewManager.CloseView(ViewKeys.COLOSSEO_VIEW);
	}

	private void ClickRuleBtnHandler (GameObject obj)
	{
			God.AudioManager.PlayAudio (GodAudioName.COMMON_OPENUI);
			God.ViewManager.OpenView(ViewKeys.COLOSSEO_RULE_VIEW);
	}

	private void ClickRankBtnHandler (GameObject obj)
	{
			God.AudioManager.PlayAudio (GodAudioName.COMMON_OPENUI);
			God.ViewManager.OpenView(ViewKeys.COLOSSEO_RANK_VIEW);
	}
	
	private void ClickRecordBtnHandler (GameObject obj)
	{
			God.AudioManager.PlayAudio (GodAudioName.COMMON_OPENUI);
			God.ViewManager.OpenView(ViewKeys.COLOSSEO_RECORD_VIEW);
	}

	private void ClickExchangeBtnHandler (GameObject obj)
	{
				if (DomainUtil.FuncSysOwner.IsOpen (GodFuncSys.EXCHANGE)) {
						God.AudioManager.PlayAudio (GodAudioName.COMMON_OPENUI);
						God.ViewManager.OpenView (ViewKeys.EXCHANGE_VIEW, ShopType.COLOSSEO);
				}
	}
	
	/// <summary>
	/// Opens the formation screen with a fixed formationID that differs from the one
	/// ColosseoPlayerController passes for a challenge.
	/// </summary>
	private void ClickFormationBtnHandler (GameObject obj)
	{
		God.AudioManager.PlayAudio (GodAudioName.COMMON_OPENUI);
		Attr attr = new Attr ();
        attr.Set("formationID", 1022000300);
		DomainUtil.FormationOwner.OpenFormation (attr);
	}
	
	private void ClickChangePlayerBtnHandler (GameObject obj)
	{
			God.AudioManager.PlayAudio (GodAudioName.COMMON_CLICK);
			// Throttle: a refresh request is sent only when server time has advanced more than 500
			// since the last accepted one. Clicks inside that window still play the sound but do
			// nothing else.
			if (GodClock.GetServerTime () - refreshTime > 500) {
					refreshTime = GodClock.GetServerTime ();
					God.GetService<ColosseoService>().RefreshOpponent (null);
			}
	}

	private void ClickBuyBtnHandler (GameObject obj)
	{
			ConfirmBoxManager.GetInstance().OpenConfirmBox(ConfirmBoxType.BUY_RES_BOX, new object[] {ResourcesType.COLOSSEO_CHALLENGE_TIME});
	}

		/// <summary>
		/// Several IsChange raises before the next frame collapse into one full redraw.
		/// </summary>
		private void Update ()
		{
				if (IsChange) {
						IsChange = false;
						// Each rank number is wrapped in NGUI color tags, a hex yellow opening tag
						// and a [-] close, so only the number is colored.
						GodUnityUtil.SetLabelText (myRank, "我的排名:[" + GodColors.GetColorValueBy16(GodColor.YELLOW) + "]" + GetColosseo ().MyRank.ToString () + "[-]", UILabel.Effect.Shadow);
						GodUnityUtil.SetLabelText (highRank, "最高:[" + GodColors.GetColorValueBy16(GodColor.YELLOW) + "]" + GetColosseo ().HighRank.ToString () + "[-]", UILabel.Effect.Shadow);
						GodUnityUtil.SetLabelText (power, GetColosseo ().Power.ToString (), UILabel.Effect.Shadow);
						// The award pack shown is the one looked up for the player's current rank.
						ColosseoRankAwardModel model = GetColosseoRankAwardModelOwner ().GetModelByRank (GetColosseo ().MyRank);
						awardList.GetComponent<AwardItemListController>().AwardPack = model.GetAwardPack ();
						List<ColosseoPlayer> playerList = GetColosseo ().GetPlayerList ();
						// The loop below indexes rows up to the opponent count, so the returned
						// list must hold at least that many. Each row gets its opponent and its
						// position, and ColosseoPlayerController compares that position against
						// guide operations.
						this.playerList = GodUnityUtil.GetShowGameObjectList (playerIns, playerList.Count, this.playerList, playerGrid, false);
						for (int i= 0; i < playerList.Count; i++) {
								this.playerList [i].GetComponent<ColosseoPlayerController> ().ColosseoPlayer = playerList [i];
								this.playerList [i].GetComponent<ColosseoPlayerController> ().Index = i;
						}
						// Reposition runs after the rows are filled, so the grid lays out the
						// final set.
						playerGrid.GetComponent<UIGrid> ().Reposition ();
						UpdateResource ();
						UpdateCD ();
						UpdateRedPoint ();
				}
		}
		
		/// <summary>
		/// Each call during cooldown starts CDTimeCount, which calls back here a second later. The
		/// label therefore ticks once a second until IsCDing turns false and the chain stops.
		/// </summary>
		private void UpdateCD ()
		{
				cdContainer.SetActive (GetColosseo ().IsCDing ());
				if (GetColosseo ().IsCDing ()) {
						GodUnityUtil.SetLabelText (cdLabel, CommonUtil.GetTimeTextByFormat_2 (GetColosseo ().GetCD () * 1000), UILabel.Effect.Shadow);
						StartCoroutine ("CDTimeCount");
				}
		}
		private IEnumerator CDTimeCount ()
		{
				yield return new WaitForSeconds (1.0f);
				UpdateCD ();
				// When the cooldown has just ended, UpdateResource shows the challenge count
				// again.
				if (!GetColosseo ().IsCDing()) {
						UpdateResource ();
				}
		}

		private void CDFinishHandler (EventInfo<EventArgs, object> info)
		{
				UpdateCD ();
				UpdateResource ();
		}

		private void UpdateRedPoint ()
		{
				recordRedPoint.SetActive (GetColosseoRecordOwner().HasNewRecord());
		}

		private Colosseo GetColosseo ()
		{
				return God.GetDomain<Colosseo> ();
		}

		private ColosseoRecordOwner GetColosseoRecordOwner ()
		{
				return God.GetDomain<ColosseoRecordOwner> ();
		}

		private ColosseoRankAwardModelOwner GetColosseoRankAwardModelOwner ()
		{
				return God.GetDomain<ColosseoRankAwardModelOwner> ();
		}

		/// <summary>
		/// The left and max challenge counts come from the same resource entry, read as Number and
		/// MaxNumber.
		/// </summary>
		private int GetLeftChallengeTime ()
		{
				return DomainUtil.ResourceOwner.GetResourceByType (ResourcesType.COLOSSEO_CHALLENGE_TIME).Number;
		}
		
		private int GetMaxChallengeTime ()
		{
				return DomainUtil.ResourceOwner.GetResourceByType (ResourcesType.COLOSSEO_CHALLENGE_TIME).MaxNumber;
		}
}
