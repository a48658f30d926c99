/*
 * Exposes the game's shared event channels, grouped by area: server faults, view lifecycle,
 * platform SDK callbacks, battle stage flow, drama playback and guide display. Each nested group
 * holds readonly Event fields that are built once, each with its name string. Each group has one
 * static INS instance, created when its type is first initialised. The GodEvents properties always
 * return those INS objects, so every GodEvents instance reaches the same events, and a handler
 * added through one instance sees raises made through any other.
 */
using bralania.core;
using bralania.god.battlestage;
using bralania.god.basal;
using bralania.god.drama;

public class GodEvents {

	public GodEvents() { }

	/// <summary>
	/// Returns the shared static instance rather than a per-instance group, so constructing
	/// GodEvents carries no state of its own.
	/// </summary>
	public ServerEvents Server { get { return ServerEvents.INS; } }
	public ViewEvents View { get { return ViewEvents.INS; } }
	public BralaniaSDKEvents BralaniaSDK { get { return BralaniaSDKEvents.INS; } }
	public BattleStageEvents BattleStage { get { return BattleStageEvents.INS; } }
	public DramaEvents Drama { get { return DramaEvents.INS; } }
	public GuideEvents Guide { get { return GuideEvents.INS; } }

	public class ServerEvents {
		/// <summary>
		/// Raised with the failing GodResponse as args and the GodServer that produced it as
		/// sender.
		/// </summary>
		public readonly Event<GodResponse, GodServer> onFaultResponse = new Event<GodResponse, GodServer>("onFaultResponse");

		ServerEvents() { }
		/// <summary>
		/// Internal, so code outside the assembly can reach this group only through
		/// GodEvents.Server.
		/// </summary>
		internal static readonly ServerEvents INS = new ServerEvents();
	}

	public class ViewEvents {
		/// <summary>
		/// View lifecycle events come in before/after pairs (onOpen/onOpened, onClose/onClosed),
		/// all with ViewEventArgs and the View as sender.
		/// </summary>
		public readonly Event<ViewEventArgs, View> onOpen = new Event<ViewEventArgs, View>("onOpen");
		public readonly Event<ViewEventArgs, View> onOpened = new Event<ViewEventArgs, View>("onOpened");
		public readonly Event<ViewEventArgs, View> onClose = new Event<ViewEventArgs, View>("onClose");
		public readonly Event<ViewEventArgs, View> onClosed = new Event<ViewEventArgs, View>("onClosed");
		public readonly Event<ViewEventArgs, View> onViewRootLoaded = new Event<ViewEventArgs, View>("onViewRootLoaded");
		/// <summary>
		/// The sleep and wake events each use their own args type, and onSleeped passes a plain
		/// object.
		/// </summary>
		public readonly Event<ViewSleepArgs, View> onSleep = new Event<ViewSleepArgs, View>("onSleep");
		public readonly Event<object, View> onSleeped = new Event<object, View>("onSleeped");
		public readonly Event<ViewWakeUpedArgs, View> onWakeUped = new Event<ViewWakeUpedArgs, View>("onWakeUped");

		/// <summary>
		/// This constructor is public, unlike the other groups' constructors. A ViewEvents built
		/// directly holds its own Event objects, separate from the ones reached through
		/// GodEvents.View.
		/// </summary>
		public ViewEvents() { }
		internal static readonly ViewEvents INS = new ViewEvents();
	}

	public class BralaniaSDKEvents {
		/// <summary>
		/// SDK events take a single type parameter, with a string payload and no typed sender.
		/// </summary>
		public readonly Event<string> onInitSuccess = new Event<string>("onInitSuccess");
		public readonly Event<string> onLoginSuccess = new Event<string>("onLoginSuccess");
		public readonly Event<string> onPaySucceed = new Event<string>("onPaySucceed");
		public readonly Event<string> onLogoutSucceed = new Event<string>("onLogoutSucceed");

		BralaniaSDKEvents() { }
		internal static readonly BralaniaSDKEvents INS = new BralaniaSDKEvents();
	}
	
	public class BattleStageEvents {
		/// <summary>
		/// Stage-level events have BattleStage as sender, battlefield-level events have
		/// StageBattlefield, and per-fighter skill events have StageBattler.
		/// </summary>
		public readonly Event<object,      BattleStage>      onStageCreated        = new Event<object,      BattleStage>(     "onStageCreated");
		public readonly Event<object,      StageBattlefield> onBattlefieldLoaded   = new Event<object,      StageBattlefield>("onBattlefieldLoaded");
		public readonly Event<object,      StageBattlefield> onBattleFinished      = new Event<object,      StageBattlefield>("onBattleFinished");
		public readonly Event<object,      BattleStage>      onStageClosed         = new Event<object,      BattleStage>(     "onStageClosed");

		public readonly Event<object,      StageBattlefield> onWaitSelectSkillStart= new Event<object,      StageBattlefield>("onWaitSelectSkillStart");
		public readonly Event<object,      StageBattler>     onSkillSelected       = new Event<object,      StageBattler>(    "onSkillSelected");
		/// <summary>
		/// The name string passed to the constructor is onBeforeSkillRelease rather than the field
		/// name, and onUseSkillEnd below uses onAfterSkillRelease. Both skill events carry
		/// UseSkillArgs.
		/// </summary>
		public readonly Event<UseSkillArgs,StageBattler>     onUseSkillStart       = new Event<UseSkillArgs,StageBattler>(    "onBeforeSkillRelease");
		public readonly Event<UseSkillArgs,StageBattler>     onUseSkillEnd         = new Event<UseSkillArgs,StageBattler>(    "onAfterSkillRelease");

		/// <summary>
		/// Battle flow events: creation, start and end of rounds, waves and the battle, plus pause
		/// and resume. All of them have the StageBattlefield as sender and no typed args.
		/// </summary>
		public readonly Event<object,      StageBattlefield> onBattleCreated       = new Event<object,      StageBattlefield>("onBattleCreated");
		public readonly Event<object,      StageBattlefield> onRoundStart          = new Event<object,      StageBattlefield>("onRoundStart");
		public readonly Event<object,      StageBattlefield> onRoundEnd            = new Event<object,      StageBattlefield>("onRoundEnd");
		public readonly Event<object,      StageBattlefield> onWheelEnd            = new Event<object,      StageBattlefield>("onWheelEnd");
		public readonly Event<object,      StageBattlefield> onBattleStart         = new Event<object,      StageBattlefield>("onBattleStart");
		public readonly Event<object,      StageBattlefield> onBattleEnd           = new Event<object,      StageBattlefield>("onBattleEnd");
		public readonly Event<object,      StageBattlefield> onReadyToStartBattle  = new Event<object,      StageBattlefield>("onReadyToStartBattle");
		public readonly Event<object,      StageBattlefield> onWaveChanged         = new Event<object,      StageBattlefield>("onWaveChanged");
		public readonly Event<object,      StageBattlefield> onWillRunToStandingPoint=new Event<object,     StageBattlefield>("onWillRunToStandingPoint");
		public readonly Event<object,      StageBattlefield> onBattlePaused        = new Event<object,      StageBattlefield>("onBattlePaused");
		public readonly Event<object,      StageBattlefield> onBattleResumed       = new Event<object,      StageBattlefield>("onBattleResumed");

		BattleStageEvents() { }
		internal static readonly BattleStageEvents INS = new BattleStageEvents();
	}

	public class DramaEvents {
		/// <summary>
		/// The sender is the Drama for a single drama finishing, and the DramaGroup for a group
		/// finishing.
		/// </summary>
		public readonly Event<object,      Drama>            onAfterDrama          = new Event<object,      Drama>(           "onAfterDrama");
		public readonly Event<object,      DramaGroup>       onAfterGroup          = new Event<object,      DramaGroup>(      "onAfterGroup");

		DramaEvents() { }
		internal static readonly DramaEvents INS = new DramaEvents();
	}

	public class GuideEvents {
		/// <summary>
		/// Guide event names drop the "on" prefix that the field names use. Args are GuideArgs and
		/// the sender is untyped.
		/// </summary>
		public readonly Event<GuideArgs, object> onGuideAppearing	= new Event<GuideArgs, object>("GuideAppearing");
		public readonly Event<GuideArgs, object> onGuideDisappeared	= new Event<GuideArgs, object>("GuideDisappeared");
		public readonly Event<GuideArgs, object> onBuildingShowed	= new Event<GuideArgs, object>("BuildingShowed");

		GuideEvents() { }
		internal static readonly GuideEvents INS = new GuideEvents();
	}
}
