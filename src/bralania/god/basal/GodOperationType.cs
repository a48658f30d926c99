namespace bralania.god.basal
{
	public enum GodOperationType
	{
		/// <summary>
		/// NONE is 0, so default(GodOperationType) is NONE. The values 1 to 44 run without gaps, so
		/// the next free value is 45.
		/// </summary>
		NONE				= 0,
		OPEN_VIEW			= 1,		// 打开界面
		CLOSE_VIEW			= 2,		// 关闭界面
		OPEN_MENU			= 3,		// 打开主菜单
		OPEN_TREASURE_BOX	= 4,		// 打开宝箱
		UPGRADE_SKILL		= 5,		// 升级技能
		CHOOSE_CAMPAIGN		= 6,		// 选择战役
		CHANLLENGE_CAMPAIGN	= 7,		// 战役挑战
		START_BATTLE		= 8,		// 加载战斗
		EXIT_BATTLE			= 9,		// 退出战斗
		CHOOSE_EQUIP		= 10,		// 选择装备
		PUT_ON_EQUIP		= 11,		// 一键装备
		UPGRADE_STAR		= 12,		// 武将升星
		OPEN_BUY_COIN_VIEW	= 13,		// 打开购买金币窗口
		BUY_COIN			= 14,		// 购买金币
		UPGRADE_QUALITY		= 15,		// 武将升阶
		CLOSE_UPGRADE_VIEW	= 16,		// 关闭升阶界面
		PUT_ON_FORMATION	= 17,		// 武将上阵
		GET_MISSION_AWARD	= 18,		// 领取任务奖励
		OPEN_SIGN_VIEW		= 19,		// 打开签到界面
		GET_SIGN_AWARD		= 20,		// 领取签到奖励
		OPEN_TAB			= 21,		// 打开子页签
		OPEN_SHOP_VIEW		= 22,		// 打开商店
		OPEN_TRIAL_VIEW		= 23,		// 打开试探
		CHOOSE_TRAIL		= 24,		// 选择试探(编号)
		CHOOSE_CAMPAIGN_TYPE= 25,		// 选择战役类型(求援试探/精英试探)
		CHANLLENGE_TOTEM_SECRET= 26,		// 图腾密穴挑战
		USE_SKILL		  	= 27,		// 使用技能
		CLOSE_MISSION_AWARD_UI		= 28,		// 关闭任务系统界面
		OPEN_EXCHANGE_VIEW	=	29,		// 打开装备转化界面
		DO_MISSION =	30,// 前往任务
		ONE_KEY_PUT_ON_EQUIP	=31,//一键装备
		CLOSE_POP_BOX_VIEW	= 32,//关闭购买提示窗
		CLOSE_ALL_UI = 33,//关闭所有系统界面
		CLOSE_CONFIRM_VIEW = 34,//关闭确认界面
		CALL_FIGHTER = 35,//召唤武将
		UPGRADE_FIVE_LEVEL = 36, //武将升级5级
		CLOSE_CALL_FIGHTER_VIEW = 37, //关闭武将召唤界面
		MOD_UP_CAMPAIGN		= 38,		// 扫荡战役
		NEXT_MAP			= 39,		// 下一场景
		SWITCH_BATTLE_SPEED	= 40,		// 切换战斗速度
		CHANLLENGE_COLOSSEO	= 41,		// 竞技挑战
		AUTO_FIGHT			= 42,		// 自动战斗
		UPGRADE_POWER		= 43,		// 一键强化装备
		OPEN_CHARGE_VIEW	= 44,		// 打开充值界面
		
	} // end of enum GodOperationType
} // end of namespace bralania.god.basal
