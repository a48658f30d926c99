/*
 * Turns guide commands, each a GodOperationType plus a list of string parameters, into game
 * actions, and tells whether a command plays background music. The static constructor fills
 * operationMap before either extension method can run. DoGuideOpertion and NeedMusic then look the
 * type up by indexer, so a type with no entry throws KeyNotFoundException. Many handlers only
 * raise the main onGuideOperate event with the type and raw parameters, while others open views or
 * call services directly. StartBattle and RequestBattleCallback pair a loading screen with the
 * battle request.
 */
using bralania.core;
using bralania.god.manor;
using System;
using System.Collections.Generic;

namespace bralania.god.basal
{
/// <summary>
/// 战神帮助中的操作指令
/// </summary>
public static class GodOperation
{
	/** 指令表，将每个操作内容转化为具体执行的方法 */
	private static readonly Dictionary<GodOperationType, Action<List<string>>> operationMap = new Dictionary<GodOperationType,Action<List<string>>>();


	/// <summary>
	/// Holds the music flag for each command, which NeedMusic reads through V1 of each ED1 entry.
	/// Its keys are the same set as operationMap's, so a new command needs an entry in both maps.
	/// </summary>
	private static readonly Dictionary<GodOperationType, ED1<bool>> playMusicMap = new Dictionary<GodOperationType, ED1<bool>>{
		// 界面处理
		{GodOperationType.OPEN_VIEW, ED1<bool>.N(true)},
		{GodOperationType.CLOSE_VIEW, ED1<bool>.N(true)},
		{GodOperationType.OPEN_MENU, ED1<bool>.N(false)},
		{GodOperationType.OPEN_TAB, ED1<bool>.N(true)},

		// 宝箱容器
		{GodOperationType.OPEN_TREASURE_BOX, ED1<bool>.N(true)},

		// 战役
		{GodOperationType.CHANLLENGE_CAMPAIGN, ED1<bool>.N(true)},
		{GodOperationType.CHOOSE_CAMPAIGN, ED1<bool>.N(true)},

		// 战斗
		{GodOperationType.START_BATTLE, ED1<bool>.N(true)},
		{GodOperationType.EXIT_BATTLE, ED1<bool>.N(true)},
		{GodOperationType.SWITCH_BATTLE_SPEED, ED1<bool>.N(false)},
		{GodOperationType.AUTO_FIGHT, ED1<bool>.N(false)},


		// 装备（包含弹窗）
		{GodOperationType.CHOOSE_EQUIP, ED1<bool>.N(false)},
		{GodOperationType.PUT_ON_EQUIP, ED1<bool>.N(false)},
		{GodOperationType.ONE_KEY_PUT_ON_EQUIP, ED1<bool>.N(false)},
		{GodOperationType.OPEN_BUY_COIN_VIEW, ED1<bool>.N(true)},

		// 升级（包含弹窗）
		{GodOperationType.CLOSE_UPGRADE_VIEW, ED1<bool>.N(false)},
		{GodOperationType.PUT_ON_FORMATION, ED1<bool>.N(false)},
		{GodOperationType.GET_MISSION_AWARD, ED1<bool>.N(true)},
        {GodOperationType.CLOSE_MISSION_AWARD_UI, ED1<bool>.N(false)},

		// 签到（包含弹窗和视图和面板 黑名单 签到返回视图参数）
		{GodOperationType.OPEN_SIGN_VIEW, ED1<bool>.N(false)},
		{GodOperationType.GET_SIGN_AWARD, ED1<bool>.N(false)},
		
		// 商店（重置 兑换 兑换后返回兑换视图 其他商店入口 购买提示框）
		{GodOperationType.UPGRADE_SKILL, ED1<bool>.N(false)},
        {GodOperationType.BUY_COIN, ED1<bool>.N(false)},
		{GodOperationType.OPEN_SHOP_VIEW, ED1<bool>.N(true)},
		{GodOperationType.CLOSE_CONFIRM_VIEW, ED1<bool>.N(false)},

		// 试练（精英 普通 选择试练）
		{GodOperationType.OPEN_TRIAL_VIEW, ED1<bool>.N(true)},
		{GodOperationType.CHOOSE_TRAIL, ED1<bool>.N(false)},
		{GodOperationType.OPEN_EXCHANGE_VIEW, ED1<bool>.N(true)},
		{GodOperationType.UPGRADE_STAR, ED1<bool>.N(true)},
		{GodOperationType.UPGRADE_QUALITY, ED1<bool>.N(true)},
		
		// 战场task
		{GodOperationType.CHOOSE_CAMPAIGN_TYPE, ED1<bool>.N(false)},
		{GodOperationType.CHANLLENGE_TOTEM_SECRET, ED1<bool>.N(false)},
        {GodOperationType.CHANLLENGE_COLOSSEO, ED1<bool>.N(false)},
        {GodOperationType.DO_MISSION, ED1<bool>.N(true)},

        {GodOperationType.CLOSE_POP_BOX_VIEW, ED1<bool>.N(true)},
		
		// 技能类（使用技能）
		{GodOperationType.USE_SKILL, ED1<bool>.N(false)},

		// 弹窗类
		{GodOperationType.CLOSE_ALL_UI, ED1<bool>.N(false)},

		// 招募
		{GodOperationType.CALL_FIGHTER, ED1<bool>.N(true)},
		{GodOperationType.UPGRADE_FIVE_LEVEL, ED1<bool>.N(false)},
		{GodOperationType.CLOSE_CALL_FIGHTER_VIEW, ED1<bool>.N(true)},

        {GodOperationType.MOD_UP_CAMPAIGN, ED1<bool>.N(false)},
        {GodOperationType.NEXT_MAP, ED1<bool>.N(false)},
        {GodOperationType.UPGRADE_POWER, ED1<bool>.N(false)},
        {GodOperationType.OPEN_CHARGE_VIEW, ED1<bool>.N(false)}
	};

    /// <summary>
    /// Runs once, before the first use of the class. Handlers index param directly, so a missing
    /// element throws ArgumentOutOfRangeException and a non-numeric string makes Convert.ToInt32
    /// throw FormatException.
    /// </summary>
    static GodOperation()
    {
		// 几个常用方法
		operationMap[GodOperationType.OPEN_VIEW] = (param => God.ViewManager.OpenView(param[0], null));
		operationMap[GodOperationType.CLOSE_VIEW] = (param => God.ViewManager.CloseView(param[0]));

        // Commands handled elsewhere are forwarded as GuideOperateArgs holding the command and its
        // unparsed parameters, sent on onGuideOperate with GuideManager as sender. Every later
        // onGuideOperate entry follows this same pattern.
        operationMap[GodOperationType.OPEN_MENU] = (param => MainEventsEx.GetMainEvents(God.Context).onGuideOperate.Trigger(God.GuideManager,
			GuideOperateArgs.Create(GodOperationType.OPEN_MENU, param)));
    	// Closes the pop box through onRequestPopBoxClose with the value 1. CLOSE_UPGRADE_VIEW
    	// below sends the same event with 100.
    	operationMap[GodOperationType.CLOSE_POP_BOX_VIEW] = (param => MainEventsEx.GetMainEvents(God.Context).onRequestPopBoxClose.Trigger(
			God.GuideManager, new RequestPopBoxCloseArgs(1)));

		// 开宝箱
		operationMap[GodOperationType.OPEN_TREASURE_BOX] = (param => {
    		// param[0] is the treasure box type name, parsed to the enum; boxes opened by this
    		// command always have free set to true.
    		var type = param[0].ToEnum<god.treasurebox.TreasureBoxType>();
    		GodOperation.OpenTreasureBox(type, true);
		});

		// 战役
        operationMap[GodOperationType.CHOOSE_CAMPAIGN] = (param =>
        {
            // Expects two parameters, the campaign type name and a numeric level ID; for example a
            // second parameter of "1005" gives itemID 1005.
            var type = param[0].ToEnum<god.campaign.CampaignType>();
            GodOperation.ChooseCampaign(type, Convert.ToInt32(param[1]));
        });
		// param[0] is the campaign level ID handed to ChanllengnCampaign.
		operationMap[GodOperationType.CHANLLENGE_CAMPAIGN] = (param => GodOperation.ChanllengnCampaign(Convert.ToInt32(param[0])));

		// 战斗
		operationMap[GodOperationType.START_BATTLE] = (param => GodOperation.StartBattle());
		// Leaving a battle closes the LocalBattleService rather than a view, and ignores the
		// parameters.
		operationMap[GodOperationType.EXIT_BATTLE] = (param => God.GetService<god.battle.LocalBattleService>().Close());

		// 装备
		operationMap[GodOperationType.CHOOSE_EQUIP] = (param => MainEventsEx.GetMainEvents(God.Context).onGuideOperate.Trigger(God.GuideManager, 
			GuideOperateArgs.Create(GodOperationType.CHOOSE_EQUIP, param)));
        operationMap[GodOperationType.PUT_ON_EQUIP] = (param => MainEventsEx.GetMainEvents(God.Context).onGuideOperate.Trigger(God.GuideManager,
			GuideOperateArgs.Create(GodOperationType.PUT_ON_EQUIP, param)));
        // Ignores the parameters and opens the buy-coin confirm box.
        operationMap[GodOperationType.OPEN_BUY_COIN_VIEW] = (param => GodOperation.OpenBuyCoinBox());

		// 升级
        operationMap[GodOperationType.CLOSE_UPGRADE_VIEW] = (param => MainEventsEx.GetMainEvents(God.Context).onRequestPopBoxClose.Trigger(God.GuideManager,
			new RequestPopBoxCloseArgs(100)));
        // Claims the reward of the mission whose ID is param[0], passing no callback.
        operationMap[GodOperationType.GET_MISSION_AWARD] = (param =>
        {
            var missionID = Convert.ToInt32(param[0]);
            God.GetService<god.server.MissionService>().ReceiveMissionReward(missionID, null);
        });
        operationMap[GodOperationType.PUT_ON_FORMATION] = (param => MainEventsEx.GetMainEvents(God.Context).onGuideOperate.Trigger(God.GuideManager, 
			GuideOperateArgs.Create(GodOperationType.PUT_ON_FORMATION, param)));

		// 签到
		operationMap[GodOperationType.OPEN_SIGN_VIEW] = (param => MainEventsEx.GetMainEvents(God.Context).onGuideOperate.Trigger(God.GuideManager, 
			GuideOperateArgs.Create(GodOperationType.OPEN_SIGN_VIEW, param)));
		operationMap[GodOperationType.GET_SIGN_AWARD] = (param => MainEventsEx.GetMainEvents(God.Context).onGuideOperate.Trigger(God.GuideManager,
			GuideOperateArgs.Create(GodOperationType.GET_SIGN_AWARD, param)));

        // 选择标签页
		operationMap[GodOperationType.OPEN_TAB] = param => {
			// Takes two parameters, the tab type name and an integer; both are passed to
			// SelectTab.
			var tabType = param[0].ToEnum<GodTabType>();
			god.main.GodTabManager.Get().SelectTab(tabType, Convert.ToInt32(param[1]));
		};

        // 升级技能
		operationMap[GodOperationType.UPGRADE_SKILL] = (param => MainEventsEx.GetMainEvents(God.Context).onGuideOperate.Trigger(God.GuideManager, 
			GuideOperateArgs.Create(GodOperationType.UPGRADE_SKILL, param)));
        operationMap[GodOperationType.BUY_COIN] = (param => MainEventsEx.GetMainEvents(God.Context).onGuideOperate.Trigger(God.GuideManager, 
			GuideOperateArgs.Create(GodOperationType.BUY_COIN, param)));

        // 打开商店
        operationMap[GodOperationType.OPEN_SHOP_VIEW] = (param =>
        {
			// param[0] names the shop type, which becomes the argument of the shop view.
			var type = param[0].ToEnum<god.shop.ShopType>();
			God.ViewManager.OpenView(ViewKeys.SHOP_VIEW, type);
        });

        // 打开试训
        operationMap[GodOperationType.OPEN_TRIAL_VIEW] = (param =>
        {
			// param[0] names the trial classification, which becomes the argument of the trial
			// view.
			var type = param[0].ToEnum<god.trial.TrialClassify>();
			God.ViewManager.OpenView(ViewKeys.TRIAL_VIEW, type);
        });
        operationMap[GodOperationType.CHOOSE_TRAIL] = (param => MainEventsEx.GetMainEvents(God.Context).onGuideOperate.Trigger(God.GuideManager, 
			GuideOperateArgs.Create(GodOperationType.CHOOSE_TRAIL, param)));

        // 选择战场
        operationMap[GodOperationType.CHOOSE_CAMPAIGN_TYPE] = (param => MainEventsEx.GetMainEvents(God.Context).onGuideOperate.Trigger(God.GuideManager,
			GuideOperateArgs.Create(GodOperationType.CHOOSE_CAMPAIGN_TYPE, param)));

        operationMap[GodOperationType.CHANLLENGE_TOTEM_SECRET] = (param => MainEventsEx.GetMainEvents(God.Context).onGuideOperate.Trigger(God.GuideManager,
        	GuideOperateArgs.Create(GodOperationType.CHANLLENGE_TOTEM_SECRET, param)));

        //招募
        operationMap[GodOperationType.CALL_FIGHTER] = (param =>
        {
			// param[0] names the item type used to list fighters not yet recruited.
			GodItemType type = param[0].ToEnum<GodItemType>();
			var items = DomainUtil.FighterOwner.GetUnCallFighterList<god.fighter.FighterModel>(type);
            // Only the first fighter in that list is recruited; an empty list makes the command do
            // nothing.
            if (items.Count > 0)
			   God.GetService<god.server.FighterService>().Recruit(items[0].ItemID, null);
        });
		operationMap[GodOperationType.CLOSE_CALL_FIGHTER_VIEW] = param => MainEventsEx.GetMainEvents(God.Context).onGuideOperate.Trigger(God.GuideManager,
			GuideOperateArgs.Create(GodOperationType.CLOSE_CALL_FIGHTER_VIEW, param));
		operationMap[GodOperationType.UPGRADE_FIVE_LEVEL] = (param => 
            god.fighter.FighterUpgradeManager.GetInstance().UpgradeFiveLevel());


        //升级星
		operationMap[GodOperationType.UPGRADE_STAR] = (param => God.GetService<god.server.FighterService>().UpgradeStar(DomainUtil.Player.GetLord().ID, null));
		// Both star and quality upgrades act on the player's lord, found through GetLord. They
		// ignore the parameters and pass no callback.
		operationMap[GodOperationType.UPGRADE_QUALITY] = (param => God.GetService<god.server.FighterService>().UpgradeQuality(DomainUtil.Player.GetLord().ID, null));

        operationMap[GodOperationType.USE_SKILL] = (param => MainEventsEx.GetMainEvents(God.Context).onGuideOperate.Trigger(God.GuideManager, 
			GuideOperateArgs.Create(GodOperationType.USE_SKILL, param)));
		operationMap[GodOperationType.CLOSE_MISSION_AWARD_UI] = (param => MainEventsEx.GetMainEvents(God.Context).onGuideOperate.Trigger(God.GuideManager,
			GuideOperateArgs.Create(GodOperationType.CLOSE_MISSION_AWARD_UI, param)));

		operationMap[GodOperationType.OPEN_EXCHANGE_VIEW] = (param =>
        {
			var type = param[0].ToEnum<god.shop.ShopType>();
			// The exchange view is opened with the same ShopType parsing that the shop view uses.
			God.ViewManager.OpenView(ViewKeys.EXCHANGE_VIEW, type);
        });

        operationMap[GodOperationType.DO_MISSION] = (param => MainEventsEx.GetMainEvents(God.Context).onGuideOperate.Trigger(God.GuideManager,
			GuideOperateArgs.Create(GodOperationType.DO_MISSION, param)));

		operationMap[GodOperationType.ONE_KEY_PUT_ON_EQUIP] = (param => 
			MainEventsEx.GetMainEvents(God.Context).onGuideOperate.Trigger(God.GuideManager, GuideOperateArgs.Create(GodOperationType.ONE_KEY_PUT_ON_EQUIP, param)));
		// Closes every panel through ViewManager, ignoring the parameters.
		operationMap[GodOperationType.CLOSE_ALL_UI] = (param => God.ViewManager.CloseAllPanels());
		// Confirm boxes close through their own event, which carries a plain EventArgs instead of
		// GuideOperateArgs.
		operationMap[GodOperationType.CLOSE_CONFIRM_VIEW] = (param => MainEventsEx.GetMainEvents(God.Context).onRequestConfirmBoxClose.Trigger(God.GuideManager, new System.EventArgs()));

        operationMap[GodOperationType.SWITCH_BATTLE_SPEED] = param => MainEventsEx.GetMainEvents(God.Context).onGuideOperate.Trigger(God.GuideManager, GuideOperateArgs.Create(GodOperationType.SWITCH_BATTLE_SPEED, param));
        operationMap[GodOperationType.CHANLLENGE_COLOSSEO] = (param => MainEventsEx.GetMainEvents(God.Context).onGuideOperate.Trigger(God.GuideManager, GuideOperateArgs.Create(GodOperationType.CHANLLENGE_COLOSSEO, param)));

        operationMap[GodOperationType.AUTO_FIGHT] = (param => MainEventsEx.GetMainEvents(God.Context).onGuideOperate.Trigger(God.GuideManager, GuideOperateArgs.Create(GodOperationType.AUTO_FIGHT, param)));
        operationMap[GodOperationType.MOD_UP_CAMPAIGN] = (param => MainEventsEx.GetMainEvents(God.Context).onGuideOperate.Trigger(God.GuideManager, GuideOperateArgs.Create(GodOperationType.MOD_UP_CAMPAIGN, param)));
        operationMap[GodOperationType.NEXT_MAP] = (param => MainEventsEx.GetMainEvents(God.Context).onGuideOperate.Trigger(God.GuideManager, GuideOperateArgs.Create(GodOperationType.NEXT_MAP, param)));

		operationMap[GodOperationType.UPGRADE_POWER] = (param => MainEventsEx.GetMainEvents(God.Context).onGuideOperate.Trigger(God.GuideManager,
			GuideOperateArgs.Create(GodOperationType.UPGRADE_POWER, param)));
		operationMap[GodOperationType.OPEN_CHARGE_VIEW] = (param => 
        {
            // Opens the first-charge view while that manor activity is open. Otherwise it falls
            // back to the activity view on OS_ACCUMULATE_PAY_PLAN.
            if (DomainUtil.ManorActivityOwner.IsOpen(ManorMenuType.FIRST_CHARGE))
            {
                God.ViewManager.OpenView(ViewKeys.FIRST_CHARGE_VIEW, null);
            }
            else
            {
                God.ViewManager.OpenView(ViewKeys.ACTIVITY_VIEW, ActivityType.OS_ACCUMULATE_PAY_PLAN);
            }
            
        });
	}



	/** 是否播放背景音乐 */
	public static bool NeedMusic(this GodOperationType self)
	{
		// Indexing throws KeyNotFoundException for a type without an entry instead of returning
		// false.
		return playMusicMap[self].V1;
	}

	/// <summary>
	/// 做指令操作
	/// </summary>
	/// <param name="param">指令的参数列表</param>
	public static void DoGuideOpertion(this GodOperationType self, List<string> param)
	{
		// Runs the handler at once with the given list. Handlers that call services pass a null
		// callback, so nothing here waits for a reply.
		operationMap[self](param);
	}

    public static void OpenTreasureBox(god.treasurebox.TreasureBoxType type, bool free)
    {
        // The type is stored on TreasureBoxOwner before the request, and the service receives the
        // enum's integer value.
        DomainUtil.TreasureBoxOwner.OpenBoxType = type;
        God.GetService<god.server.TreasureBoxService>().OpenBox((int)type, free, null);
    }

   public static void ChooseCampaign(god.campaign.CampaignType type, int itemID)
    {
        // itemID picks the CampaignLevelsModel, which becomes the argument of the challenge view.
        var model = DomainUtil.GetModel<god.campaign.CampaignLevelsModel>(itemID);
        God.ViewManager.OpenView(ViewKeys.CHALLENGE_VIEW, model);
    }

	// 引导处理
	public static void OpenBuyCoinBox()
	{
		// Opens a BUY_RES_BOX confirm box for the COIN resource.
		god.main.ConfirmBoxManager.GetInstance().OpenConfirmBox(god.main.ConfirmBoxType.BUY_RES_BOX, ResourcesType.COIN);
	}

	public static void ChanllengnCampaign(int itemID)
	{
		// Packs the level ID and a fixed formation ID into an Attr under the keys CampaingnLevelID
		// and formationID before opening the formation.
		var param = new Attr();
		param.Set("CampaingnLevelID", itemID);
		param.Set("formationID", 1022000100);
		DomainUtil.FormationOwner.OpenFormation(param);
	}

	//开始挑战
	public static void StartBattle()
	{
        var formation = DomainUtil.FormationOwner;
		// The current formation's ItemID is cast to the FormationID enum. That value selects the
		// battle request, which is sent with the formation's parameters and RequestBattleCallback.
		var curFormationID = (god.formation.FormationID)formation.GetCurFormation().ItemID;
		god.formation.FormationIDS.RequestBattle(curFormationID, formation.GetParam(), RequestBattleCallback);

		// The loading screen is shown and all audio stopped right after the request is sent,
		// without waiting for the reply. The key must match the one RequestBattleCallback hides.
		God.ViewManager.ShowLoading("LOADING_BATTLEFIELD");

		God.AudioManager.StopAllAudio();
	}

    /// <summary>
    /// 请求战斗后的回调方法
    /// </summary>
    /// <param name="response"></param>
    private static void RequestBattleCallback(GodResponse response)
	{
		// On failure only the loading screen is removed. On success the loading screen stays up,
		// and onFormationCompleted is raised with FormationOwner as sender and null args.
		if (!response.Succeed)
		{
			God.ViewManager.HideLoading("LOADING_BATTLEFIELD");
		}
		else
		{
			FormationEventsEX.GetFormationEvents(God.Context).onFormationCompleted.Trigger(DomainUtil.FormationOwner, null);
		}
	}
}
}
