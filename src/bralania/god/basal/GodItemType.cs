namespace bralania.god.basal
{
	/// <summary>
	/// Every member except NULL is a multiple of 1,000,000, so value / 1000000 gives a short code
	/// such as 1037 for GOODS. Members are listed out of numeric order; WARE_ARM_STORE 1079 comes
	/// before SIGN_REWARD 1076. default(GodItemType), which is 0, names no member.
	/// </summary>
	public enum GodItemType
	{
		PLAYER = 1001000000,
		MONSTER = 1028000000,
		MONSTER_TEAM = 1029000000,
		PROFESSION = 1002000000,		// 职业(基础职业)
		GROWTH = 1003000000,			// 成长组(基础属性成长)
		LEVELS = 1004000000,			// 等级组(等级经验表)
		EXP = 1008000000,				// 经验组(经验变化影响)
		EXPEDITION = 1009000000,		// 经验药水组
		RESOURCES = 1010000000,			// 资源(记录资源历史)表[T]
		RESOURCES_OWNER = 1011000000,	// 资源组(玩家默认资源表)[T]
		GENERAL = 1013000000,			// 武将(基础信息)
		FETTER = 1014000000,			// 羁绊组(基础计算影响)
		SKILL = 1015000000,				// 技能(记录技能信息等)
		BUFF = 1016000000,				// 增益(计算战斗数值)
		FIGHER_OWNER = 1020000000,		// 武将库(武将出生武将)[T]
		LORD = 1021000000,				// 君主(基础信息、武将组和图腾组)
		FORMATION = 1022000000,			// 阵型组(武将站位、追击、闪电战)
		MISSION_OWNER = 1030000000,		// 公会任务
		MISSION = 1031000000,			// 公会任务-任务行
		MISS_PACK = 1032000000,			// 公会任务-任务分组
		CAMPAIGN = 1033000000,			// 战役(战役行)
		CAMPAIGN_OWNER = 1034000000,	// 战役组(分组)
		RANK = 1035000000,				// 级别组
		EQUIP_GROUP = 1036000000,		// 武装组
		GOODS = 1037000000,				// 道具
		EQUIP = 1038000000,				// 装备
		PACKAGES = 1039000000,			// 道具包(随机道具掉落)
		TREASURE_BOX = 1040000000,		// 宝箱
		TREASURE_BOX_OWNER = 1041000000,// 宝箱组
		SHOP = 1042000000,				// 商店
		SHOP_GOODS = 1043000000,		// 商店商品
		SHOP_OWNER = 1044000000,		// 玩家商店（使用 "CommonOwner"）
		TRIAL = 1049000000,				// 试探
		WARE = 1052000000,				// 腰带
		CHANNEL = 1053000000,			// 神秘商店通道
		RANK_PERSONAL_INFO = 1055000000,	// 个人排行榜信息
		PLAYER_ACCUMULATE = 1056000000,	// 玩家累积指标
		RANK_AWARD = 1057000000,		// 排行榜排名
		TOTEM = 1058000000,				// 图腾
		TOTEM_SECRET = 1059000000,		// 图腾密穴
		TOTEM_SECRET_LEVELS = 1060000000,// 图腾密穴关卡
		VIP_EXP = 1063000000,			// VIP 经验
		UNION = 1066000000,				// 公会
		UNION_EXP = 1068000000,			// 公会经验
		TRIAL_LEVELS = 1070000000,		// 试探关卡
		EXPEDITION_CHALLANGE_LEVELS =1072000000,// 远征挑战关卡
		EXPEDITION_LEVELS = 1074000000,	// 远征普通关卡
		WARE_ARM_STORE = 1079000000,	// 装备转化类
		SIGN_REWARD = 1076000000,		// 签到奖励
		SIGN = 1077000000,				// 签到
		/// <summary>
		/// The only member that is not a multiple of 1,000,000.
		/// </summary>
		NULL = 1,
		OPEN_SERVICE_SIGN_ACTIVITY = 1078000000, //开服签到活动
		FUNC_SYS = 1080000000, //功能项
		HEAD_PORTRAIT = 1081000000,	// 玩家头像
		HEAD_OWNER = 1082000000,	// 玩家头像集合
		UNION_WAR = 1092000000, //公会争霸
		UNION_CASTLE_LEVELS = 1093000000, //公会争霸关卡
		UNION_CASTLE = 1094000000, //公会争霸要塞
		ACTIVITY_SWITCH = 1097000000, //玩家开放活动
		LIMIT_TIME_RANK = 1098000000, //限时冲榜类活动排名
		/// <summary>
		/// The largest member, 47,483,647 below int.MaxValue.
		/// </summary>
		DRAMA_FIGHTER = 2100000000, //剧情武将
	} // end of enum GodItemType
} // end of namespace bralania.god.basal
