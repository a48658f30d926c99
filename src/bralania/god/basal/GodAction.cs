/*
 * Lists game actions as integer codes built from three fields: the first four digits equal a
 * GodFuncSys code, the next three number the action within that system, and the last three number
 * a variant of that action. For example GOODS_BUY_DIAMOND = 1002004001 splits into 1002 (GOODS),
 * action 004 and variant 001, so value / 1000000 gives the system, (value / 1000) % 1000 the
 * action and value % 1000 the variant. Members are grouped by system between START and END
 * markers, and every member has an explicit value, so its position in the file changes no number.
 */
namespace bralania.god.basal
{	
	/// <summary>
	/// The underlying type is int by default; the largest value here, 1104005000, is below
	/// int.MaxValue 2147483647, so a system code above 2147 could not be encoded this way.
	/// </summary>
	public enum GodAction
	{
		// =============================== GAME_SYS_1000 START ===============================
		GAME_SYS_GRANT_INIT                    =      1000001000,                              // 授权初始化
		// =============================== GAME_SYS_1000 END ===============================
		
		// =============================== RESOURCES_1001 START ===============================
		RESOURCES_RESET_NORMAL                 =      1001000000,                              // 每日重置次数
		/// <summary>
		/// 1001001000 = 1001 × 1000000 + 1 × 1000 + 0; the reset entry above uses action 000, so
		/// action numbers within a system may start at zero.
		/// </summary>
		RESOURCES_RECOVER_NORMAL               =      1001001000,                              // 恢复资源
		/// <summary>
		/// Action 002 of system 1001: (1001002000 / 1000) % 1000 = 2.
		/// </summary>
		RESOURCES_BUY_NOMAL                    =      1001002000,                              // 购买对应资源
		/// <summary>
		/// Action 003; the resource actions have only variant 000.
		/// </summary>
		RESOURCES_RESET_BUY_TIME_NOMAL         =      1001003000,                              // 重置购买资源的次数
		// =============================== RESOURCES_1001 END ===============================
		
		// =============================== GOODS_1002 START ===============================
		GOODS_USE_NORMAL                       =      1002001000,                              // 使用道具
		/// <summary>
		/// Action 002; action 003 is absent from GOODS, so action numbers are not contiguous and
		/// cannot be derived by counting members.
		/// </summary>
		GOODS_SELL_NORMAL                      =      1002002000,                              // 出售道具
		/// <summary>
		/// Base variant 000 of action 004; the next two members share action 004 and only value %
		/// 1000 tells the three apart.
		/// </summary>
		GOODS_BUY_NORMAL                       =      1002004000,                              // 购买道具
		/// <summary>
		/// 1002004001 % 1000 = 1, variant 001 of the same action.
		/// </summary>
		GOODS_BUY_DIAMOND                      =      1002004001,                              // 购买道具-消耗钻石
		/// <summary>
		/// 1002004002 % 1000 = 2, the third variant of action 004.
		/// </summary>
		GOODS_BUY_INTEGRAL                     =      1002004002,                              // 购买道具-消耗积分
		/// <summary>
		/// Action 005; 1002005000 / 1000000 = 1002, the GOODS code in GodFuncSys.
		/// </summary>
		GOODS_DISCARD_NORMAL                   =      1002005000,                              // 抛弃道具
		GOODS_COMPOSITE_NORMAL                 =      1002006000,                              // 合成道具
		// =============================== GOODS_1002 END ===============================
		
		// =============================== FIGHTER_1003 START ===============================
		FIGHTER_RECRUIT_NORMAL                 =      1003001000,                              // 召唤武将
		/// <summary>
		/// Action 002 of system 1003, the FIGHTER code in GodFuncSys.
		/// </summary>
		FIGHTER_UPGRADE_QUALITY_NORMAL         =      1003002000,                              // 武将升阶
		FIGHTER_UPGRADE_STAR_NORMAL            =      1003003000,                              // 武将升星
		/// <summary>
		/// Shares action 004 with the next member; variant 000 versus 001 separates them.
		/// </summary>
		FIGHTER_PUT_ON_EQUIP                   =      1003004000,                              // 装备武器（装备武将）
		FIGHTER_PUT_ON_WARE                    =      1003004001,                              // 装备武装（装备武将）
		FIGHTER_UPGRADE_NORMAL                 =      1003005000,                              // 武将升级
		/// <summary>
		/// Actions jump from 005 to 010, leaving 006 to 009 unused in this system.
		/// </summary>
		FIGHTER_SKILL_UNLOCK_NORMAL            =      1003010000,                              // 武将解锁一个技能
		/// <summary>
		/// Action 011, the highest FIGHTER action here.
		/// </summary>
		FIGHTER_SKILL_UPGRADE_NORMAL           =      1003011000,                              // 武将升级一个技能
		// =============================== FIGHTER_1003 END ===============================
		
		// =============================== TOTEM_1004 START ===============================
		TOTEM_RECRUIT_NORMAL                   =      1004001000,                              // 召唤图騰
		/// <summary>
		/// TOTEM repeats FIGHTER action numbers 001 to 005 under system 1004, so the action field
		/// means nothing without its system prefix.
		/// </summary>
		TOTEM_UPGRADE_QUALITY_NORMAL           =      1004002000,                              // 图騰升阶
		/// <summary>
		/// 1004003000 versus FIGHTER's 1003003000: only the system prefix differs.
		/// </summary>
		TOTEM_UPGRADE_STAR_NORMAL              =      1004003000,                              // 图騰升星
		/// <summary>
		/// Action 004 with variant 000 only, while FIGHTER's action 004 also has variant 001.
		/// </summary>
		TOTEM_PUT_ON_EQUIP                     =      1004004000,                              // 装备图騰（装备武将）
		TOTEM_UPGRADE_NORMAL                   =      1004005000,                              // 图騰升级
		// =============================== TOTEM_1004 END ===============================
		
		// =============================== CAMPAIGN_1005 START ===============================
		CAMPAIGN_TRY_CHALLANGE_NOMAL           =      1005001001,                              // 试探挑战
		/// <summary>
		/// Action 002; the try entry above is variant 001 of action 001 and has no variant 000 in
		/// this enum.
		/// </summary>
		CAMPAIGN_CHALLANGE_NOMAL               =      1005002000,                              // 战役挑战
		/// <summary>
		/// Variant 000 of action 003; here failure takes 000 and success 001, while DAILY_HUNTING,
		/// DAILY_EXPERIENCE and TOTEM_SECRET assign the opposite, so no variant number means the
		/// same outcome in every system.
		/// </summary>
		CAMPAIGN_CHALLANGED_FAIL               =      1005003000,                              // 挑战失败
		CAMPAIGN_CHALLANGED_SUCCESS            =      1005003001,                              // 挑战成功
		/// <summary>
		/// Action 004 variant 000; the VIP form below is variant 001 of the same action.
		/// </summary>
		CAMPAIGN_MOP_UP_NORMAL                 =      1005004000,                              // 扫荡
		CAMPAIGN_MOP_UP_VIP                    =      1005004001,                              // VIP直接扫荡（不消耗挑战次数，钻石不足用动作接口）
		/// <summary>
		/// Action 005 is skipped; this is action 006.
		/// </summary>
		CAMPAIGN_BUY_TIMES_VIP                 =      1005006000,                              // 购买挑战次数
		/// <summary>
		/// Three box members share action 007 with variants 000, 001 and 002.
		/// </summary>
		CAMPAIGN_GAIN_AWARD_BOX_NORMAL         =      1005007000,                              // 普通宝箱领取
		CAMPAIGN_GAIN_AWARD_BOX_MIDDLE         =      1005007001,                              // 珍贵宝箱领取
		CAMPAIGN_GAIN_AWARD_BOX_HIGH           =      1005007002,                              // 稀有宝箱领取
		/// <summary>
		/// Action 008, the last CAMPAIGN action here.
		/// </summary>
		CAMPAIGN_GAIN_GOD_AWARD_NORMAL         =      1005008000,                              // 领取繁体阶段奖励
		// =============================== CAMPAIGN_1005 END ===============================
		
		// =============================== TREASURE_BOX_1006 START ===============================
		TREASURE_BOX_GOLD_OPEN_NORMAL          =      1006001000,                              // 单次普通加注开启宝箱（消耗消耗金币）
		/// <summary>
		/// Each opening kind in this group is an action 001 to 004 with variants 000, 002 and 003;
		/// variant 001 never appears, so 1006001002 % 1000 = 2 marks the second member of its
		/// action.
		/// </summary>
		TREASURE_BOX_GOLD_OPEN_FREE            =      1006001002,				              // 免费单抽
		TREASURE_BOX_GOLD_OPEN_FIRST		   =	  1006001003,					          // 首抽
		/// <summary>
		/// Action 002 with the same variant layout as action 001.
		/// </summary>
		TREASURE_BOX_DIAMOND_OPEN_NORMAL       =      1006002000,                              // 单次钻石加注开启宝箱（消耗钻石）
		TREASURE_BOX_DIAMOND_OPEN_FREE         =      1006002002,				              // 免费单抽
		TREASURE_BOX_DIAMOND_OPEN_FIRST        =	  1006002003,					          // 首抽
		/// <summary>
		/// Action 003; the ten-draw diamond form takes 003 and the ten-draw gold form 004, the
		/// reverse of the single draws where gold is 001 and diamond 002.
		/// </summary>
		TREASURE_BOX_TEN_DIAMOND_OPEN_NORMAL   =      1006003000,                              // 10次钻石加注开启宝箱（消耗钻石）
		TREASURE_BOX_TEN_DIAMOND_OPEN_FREE     =      1006003002,				              // 免费单抽
		TREASURE_BOX_TEN_DIAMOND_OPEN_FIRST    =	  1006003003,					          // 首抽
		/// <summary>
		/// Action 004, the last opening kind in this group.
		/// </summary>
		TREASURE_BOX_TEN_GOLD_OPEN_NORMAL      =      1006004000,                              // 10次金币加注开启宝箱（消耗金币）
		TREASURE_BOX_TEN_GOLD_OPEN_FREE        =      1006004002,				              // 免费单抽
		TREASURE_BOX_TEN_GOLD_OPEN_FIRST       =	  1006004003,					          // 首抽
		
		// =============================== TREASURE_BOX_1006 END ===============================
		
		// =============================== SHOP_1007 START ===============================
		
		//===============================NORMAL
		SHOP_NORMAL_REFRESH_NORMAL             =      1007001000,                              // 自然刷新商品
		/// <summary>
		/// In SHOP the action field is shop kind × 10 + step: this is 002, kind 0, step 2, so the
		/// BLACK shop's matching member is 012.
		/// </summary>
		SHOP_NORMAL_OPEN_NORMAL				   =      1007002000,                              // 商城打开
		SHOP_NORMAL_OPEN_VIP				   =      1007002001,                              // VIP商城打
		/// <summary>
		/// Step 3, action 003.
		/// </summary>
		SHOP_NORMAL_BUY_NORMAL                 =      1007003000,                              // 购买商城商品
		/// <summary>
		/// Variant 001 of step 3; the same kind, step and variant layout repeats for each shop
		/// below.
		/// </summary>
		SHOP_NORMAL_BUY_DIAMOND				   =      1007003001,                              // 主动刷新消耗钻石
		//===============================BLACK
		SHOP_BLACK_REFRESH_NORMAL             =      1007011000,                              	// 自然刷新商品
		/// <summary>
		/// BLACK is kind 1: (1007012000 / 1000) % 1000 = 12, with 12 / 10 = 1 and 12 % 10 = 2.
		/// </summary>
		SHOP_BLACK_OPEN_NORMAL				   =      1007012000,                              	// 商城打开
		SHOP_BLACK_OPEN_VIP				   	   =      1007012001,                              	// VIP商城打
		/// <summary>
		/// Action 013: kind 1, step 3.
		/// </summary>
		SHOP_BLACK_BUY_NORMAL                 =      1007013000,                              		// 购买商城商品
		SHOP_BLACK_BUY_DIAMOND				  =      1007013001,                              		// 主动刷新消耗钻石
		//===============================MYSTICAL
		SHOP_MYSTICAL_REFRESH_NORMAL          =      1007021000,                              		// 自然刷新商品
		/// <summary>
		/// MYSTICAL is kind 2, actions 021 to 023.
		/// </summary>
		SHOP_MYSTICAL_OPEN_NORMAL			  =      1007022000,                              		// 商城打开
		SHOP_MYSTICAL_OPEN_VIP				  =      1007022001,                              		// VIP商城打
		SHOP_MYSTICAL_BUY_NORMAL              =      1007023000,                              		// 购买商城商品
		SHOP_MYSTICAL_BUY_DIAMOND			  =      1007023001,                              		// 主动刷新消耗钻石
		//===============================EXPEDITION
		SHOP_EXPEDITION_REFRESH_NORMAL        =      1007031000,                              		// 自然刷新商品
		/// <summary>
		/// EXPEDITION is kind 3, actions 031 to 033.
		/// </summary>
		SHOP_EXPEDITION_OPEN_NORMAL			  =      1007032000,                              		// 商城打开
		SHOP_EXPEDITION_OPEN_VIP			  =      1007032001,                              		// VIP商城打
		SHOP_EXPEDITION_BUY_NORMAL            =      1007033000,                              		// 购买商城商品
		SHOP_EXPEDITION_BUY_DIAMOND			  =      1007033001,                              		// 主动刷新消耗钻石
		//===============================COLOSSEO
		SHOP_COLOSSEO_REFRESH_NORMAL          =      1007041000,                              		// 自然刷新商品
		/// <summary>
		/// COLOSSEO is kind 4, actions 041 to 043.
		/// </summary>
		SHOP_COLOSSEO_OPEN_NORMAL			  =      1007042000,                              		// 商城打开
		SHOP_COLOSSEO_OPEN_VIP				  =      1007042001,                              		// VIP商城打
		SHOP_COLOSSEO_BUY_NORMAL              =      1007043000,                              		// 购买商城商品
		SHOP_COLOSSEO_BUY_DIAMOND			  =      1007043001,                              		// 主动刷新消耗钻石
		//===============================UNION
		SHOP_UNION_REFRESH_NORMAL             =      1007051000,                              		// 自然刷新商品
		/// <summary>
		/// UNION is kind 5, actions 051 to 053.
		/// </summary>
		SHOP_UNION_OPEN_NORMAL				  =      1007052000,                              		// 商城打开
		SHOP_UNION_OPEN_VIP					  =      1007052001,                              		// VIP商城打
		SHOP_UNION_BUY_NORMAL                 =      1007053000,                              		// 购买商城商品
		SHOP_UNION_BUY_DIAMOND				  =      1007053001,                              		// 主动刷新消耗钻石
		//===============================TOTEM
		SHOP_TOTEM_REFRESH_NORMAL             =      1007061000,                              		// 自然刷新商品
		/// <summary>
		/// TOTEM is kind 6, actions 061 to 063; a further kind would take 071 to 073.
		/// </summary>
		SHOP_TOTEM_OPEN_NORMAL				  =      1007062000,                              		// 商城打开
		SHOP_TOTEM_OPEN_VIP				      =      1007062001,                              		// VIP商城打
		SHOP_TOTEM_BUY_NORMAL                 =      1007063000,                              		// 购买商城商品
		SHOP_TOTEM_BUY_DIAMOND				  =      1007063001,                              		// 主动刷新消耗钻石
		
		// =============================== SHOP_1007 END ===============================
		
		// =============================== COLOSSEO_1008 START ===============================
		COLOSSEO_LUCK_PRICE_NORMAL            =      1008001000,                              		// 发起幸运一击的消耗的钻石数量
		/// <summary>
		/// COLOSSEO actions run 001 to 004, each with variant 000 only.
		/// </summary>
		COLOSSEO_SECKILL_CD_NORMAL            =      1008002000,                              		// 清除挑战冷却
		COLOSSEO_HIGHEST_RANK_AWARD_NORMAL    =      1008003000,                              		// 领取最高排名奖励
		COLOSSEO_CHALLENGE_NORMAL			  =      1008004000,                              		// 进行挑战
		// =============================== COLOSSEO_1008 END ===============================

		// =============================== DAILY_HUNTING_1018 START ===============================
		DAILY_HUNTING_TRY_CHALLANGE_NORMAL   =		 1018000000,								// 试探挑战
		/// <summary>
		/// Listed after 1008 but coded 1018; Enum.GetValues returns members sorted by value, so
		/// there this group follows the 1010 to 1017 groups, not the file order.
		/// </summary>
		DAILY_HUNTING_CHALLANGE_NORMAL		 =		 1018001000,								// 战役挑战
		/// <summary>
		/// Success is variant 000 of action 002 here, the reverse of CAMPAIGN.
		/// </summary>
		DAILY_HUNTING_CHALLANGED_SUCCESS     =		 1018002000,								// 挑战成功
		DAILY_HUNTING_CHALLANGED_FAIL        =		 1018002001,								// 挑战失败
		/// <summary>
		/// Action 003.
		/// </summary>
		DAILY_HUNTING_OPEN_NORMAL			 =		 1018003000,								// 日常猎杀打开次数
		// =============================== DAILY_HUNTING_1018 END ===============================
		
		// =============================== DAILY_EXPERIENCE_1019 START ===============================
		DAILY_EXPERIENCE_TRY_CHALLANGE_NORMAL =		 1019000000,								// 试探挑战
		/// <summary>
		/// Same layout as DAILY_HUNTING under 1019: try 000, challenge 001, outcomes under 002,
		/// open 003.
		/// </summary>
		DAILY_EXPERIENCE_CHALLANGE_NORMAL	 =		 1019001000,								// 战役挑战
		DAILY_EXPERIENCE_CHALLANGED_SUCCESS  =		 1019002000,								// 挑战成功
		DAILY_EXPERIENCE_CHALLANGED_FAIL     =		 1019002001,								// 挑战失败
		DAILY_EXPERIENCE_OPEN_NORMAL		 =		 1019003000,								// 经验试炼打开次数
		// =============================== DAILY_EXPERIENCE_1019 END ===============================
		
		// =============================== BATTLE_1010 START ===============================
		BATTLE_NORMAL_CAMP_AWARD_WIN          =      1010000000,                              // 普通关卡战斗胜利
		/// <summary>
		/// The action field is the battle kind and the last three digits are kind × 10 + outcome:
		/// 1010000001 has kind 000 and last digits 001.
		/// </summary>
		BATTLE_NORMAL_CAMP_AWARD_LOSE          =     1010000001,                              // 普通关卡战斗失败
		BATTLE_NORMAL_CAMP_AWARD_KILL		   =	 1010000002,								// 单挑
		/// <summary>
		/// 1010001010: kind 001, last digits 010 = 1 × 10 + 0.
		/// </summary>
		BATTLE_ELITE_CAMP_AWARD_WIN            =     1010001010,                              // 精英关卡战斗胜利
		BATTLE_ELITE_CAMP_AWARD_LOSE           =     1010001011,                              // 精英关卡战斗失败
		BATTLE_ELITE_CAMP_AWARD_KILL		   =	 1010001012,								// 单挑
		/// <summary>
		/// 1010002020: kind 002, last digits 020 = 2 × 10 + 0; the kind appears in both fields, so
		/// they must change together.
		/// </summary>
		BATTLE_COLOSSEO_AWARD_WIN              =     1010002020,                              // 竞技场战斗胜利
		BATTLE_COLOSSEO_AWARD_LOSE			   =     1010002021,                              // 竞技场战斗失败
		BATTLE_COLOSSEO_AWARD_KILL			   =	 1010002022,								// 单挑
		/// <summary>
		/// Kind 003 uses 030, 031 and 032.
		/// </summary>
		BATTLE_EXPEDITION_AWARD_WIN			   =     1010003030,                              // 远征战斗胜利
		BATTLE_EXPEDITION_AWARD_LOSE		   =     1010003031,                              // 远征战斗失败
		BATTLE_EXPEDITION_AWARD_KILL		   =	 1010003032,								// 单挑
		/// <summary>
		/// Kind 004 uses 040 to 042.
		/// </summary>
		BATTLE_TRIAL_AWARD_WIN				   =     1010004040,                              // 试探战斗胜利
		BATTLE_TRIAL_AWARD_LOSE				   =     1010004041,                              // 试探战斗失败
		BATTLE_TRIAL_AWARD_KILL				   =	 1010004042,								// 单挑
		/// <summary>
		/// Kind 005 uses 050 to 052; a sixth kind would use action 006 and 060 to 062.
		/// </summary>
		BATTLE_TOTEM_SECRET_AWARD_WIN		   =     1010005050,                              // 图腾密穴战斗胜利
		BATTLE_TOTEM_SECRET_AWARD_LOSE		   =     1010005051,                              // 图腾密穴战斗失败
		BATTLE_TOTEM_SECRET_AWARD_KILL		   =	 1010005052,								// 单挑
		
		// =============================== BATTLE_1010 END ===============================
		
		// =============================== WARE_1011 START ===============================
		WARE_STRENGTHEN_NORMAL				   =     1011001000,								// 强化武装
		/// <summary>
		/// Action 002 variant 000; the one-key form below is variant 001.
		/// </summary>
		WARE_UPGRADE_STAR_NORMAL			   =     1011002000,								// 升星
		WARE_UPGRADE_STAR_ONE_KEY			   =	 1011002001,								// 一键升星
		/// <summary>
		/// Action 003, again followed by a variant 001 form.
		/// </summary>
		WARE_ENCHANTING_NORMAL				   =     1011003000,								// 单次附魔
		WARE_ENCHANTING_ONE_KEY				   =	 1011003001,								// 一键附魔
		// =============================== WARE_1011 END ===============================
		
		// =============================== RANK_1012 START ===============================
		RANK_GAIN_AWARD_NORMAL                 =     1012001000,                              	// 领取在线排行榜奖励
		// =============================== RANK_1012 END ===============================
		
		// =============================== TOTEM_SECRET_1013 START ===============================
		TOTEM_SECRET_TRY_CHALLANGE_NORMAL	   =	 1013000000,								// 试探挑战
		/// <summary>
		/// TOTEM_SECRET follows the DAILY_HUNTING layout under 1013 and adds action 004.
		/// </summary>
		TOTEM_SECRET_CHALLANGE_NORMAL		   =	 1013001000,								// 战役挑战
		TOTEM_SECRET_CHALLANGED_SUCCESS		   =	 1013002000,								// 挑战成功
		/// <summary>
		/// Fail is variant 001, as in DAILY_HUNTING.
		/// </summary>
		TOTEM_SECRET_CHALLANGED_FAIL		   =	 1013002001,								// 挑战失败
		TOTEM_SECRET_OPEN_NORMAL			   =	 1013003000,								// 图腾密地打开次数
		/// <summary>
		/// Action 004, found in no other challenge group here.
		/// </summary>
		TOTEM_SECRET_PASS_NORMAL			   =	 1013004000,								// 通过第N关
		// =============================== TOTEM_SECRET_1013 END ===============================

		// =============================== UNION_1014 START ===============================
		UNION_APPOINT_NORMAL                   =     1014001000,                              	// 任命
		/// <summary>
		/// UNION actions run 001 to 018 with no gaps.
		/// </summary>
		UNION_RELIEVE_NORMAL                   =     1014002000,                              	// 罢免
		UNION_ACCPET_APPLICATION_NORMAL        =     1014003000,                              	// 接受申请
		UNION_REJECT_APPLICATION_NORMAL        =     1014004000,                              	// 拒绝申请
		UNION_KICK_MEMBER_NORMAL               =     1014005000,                              	// 踢人
		UNION_DISMISS_NORMAL                   =     1014006000,                              	// 解散
		/// <summary>
		/// Three members share action 007 with variants 000, 001 and 002.
		/// </summary>
		UNION_BUILD_UNION_NORMAL               =     1014007000,                              	// 建设
		UNION_BUILD_UNION_HIGH                 =     1014007001,                              	// 建设
		UNION_BUILD_UNION_HIGHEST              =     1014007002,                              	// 建设
		UNION_ANNOUNCE_NORMAL                  =     1014008000,                              	// 公告
		UNION_WANTED_FOR_MEMBER_NORMAL         =     1014009000,                              	// 悬赏
		UNION_ARREST_NORMAL                    =     1014010000,                              	// 缉拿
		/// <summary>
		/// Action 011 with variants 000 and 001.
		/// </summary>
		UNION_CREATE_DIAMOND				   =	 1014011000,								// 创建公会-钻石创建
		UNION_CREATE_COIN					   =	 1014011001,								// 创建公会-元宝创建
		UNION_APPLY_NORMAL					   =	 1014012000,								// 申请
		/// <summary>
		/// Action 013; the matching cancel is its own action, 015, not a variant of 013.
		/// </summary>
		UNION_SET_AUTO_ACCEPT_NORMAL		   =	 1014013000,								// 设置自动同意
		UNION_QUIT_NORMAL					   =	 1014014000,								// 退出公会
		UNION_CANCEL_AUTO_ACCEPT_NORMAL		   =	 1014015000,								// 取消自动同意
		/// <summary>
		/// Action 016, separate from dismiss at 006.
		/// </summary>
		UNION_CANCEL_DISMISS_NORMAL			   =	 1014016000,								// 取消解散
		UNION_HOLD_FEAST_NORMAL				   =	 1014017000,								// 开宴
		/// <summary>
		/// Action 018, the highest UNION action here.
		/// </summary>
		UNION_FEASTING_NORMAL				   =	 1014018000,								// 参加宴会
		// =============================== UNION_1014 END ===============================

		// =============================== EXPEDITION_1015 START ===============================
		EXPEDITION_GAIN_AWARD_NORMAL		   =	 1015001000,								// 挑战后领取奖励2
		/// <summary>
		/// Actions 002 to 004 of system 1015 follow.
		/// </summary>
		EXPEDITION_CHALLANGE_AWARD			   =	 1015002000,								// 奖励
		EXPEDITION_RESET_NORMAL				   =	 1015003000,								// 重置
		EXPEDITION_MYSTICAL_AWARD_NORMAL	   =	 1015004000,								// 远征神秘奖励
		// =============================== EXPEDITION_1015 END ===============================

		// =============================== PLAYER_1016 START ===============================
		PLAYER_CHANGE_HEAD_NORMAL			   =	 1016001000,								// 更换头像
		/// <summary>
		/// Action 002 of system 1016.
		/// </summary>
		PLAYER_UNLOCK_HEAD_NORMAL			   =	 1016002000,								// 解锁头像
		// =============================== PLAYER_1016 END ===============================

		// =============================== SIGN_1017 START ===============================
		SIGN_REWARD_NORMAL					   =	 1017001000,								// 领取签到奖励
		// =============================== SIGN_1017 END ===============================
		
		// =============================== DAILY_MISSION_1100 START ===============================
		DAILY_MISSION_UNLOCK_NORMAL             =     1100001000,                              // 每日任务任务行解锁
		/// <summary>
		/// The mission and gift groups share one layout: 001 unlock, 002 accept, 003 finish with an
		/// immediate form at variant 001, 004 reward, 005 unlock pack.
		/// </summary>
		DAILY_MISSION_ACCEPT_NORMAL             =     1100002000,                              // 每日任务任务行接受
		DAILY_MISSION_FINISH_NORMAL             =     1100003000,                              // 每日任务任务行自然完成
		DAILY_MISSION_FINISH_IMMEDIATE          =     1100003001,                              // 每日任务任务行立甲完成
		DAILY_MISSION_REWARD_NORMAL             =     1100004000,                              // 每日任务任务行领取奖励
		DAILY_MISSION_UNLOCK_PACK_NORMAL        =     1100005000,                              // 每日任务分组解锁
		// =============================== DAILY_MISSION_1100 END ===============================

		// =============================== GOAL_MISSION_1101 START ===============================
		GOAL_MISSION_UNLOCK_NORMAL              =     1101001000,                              // 任务行解锁
		/// <summary>
		/// Same layout under 1101.
		/// </summary>
		GOAL_MISSION_ACCEPT_NORMAL              =     1101002000,                              // 任务行接受
		GOAL_MISSION_FINISH_NORMAL              =     1101003000,                              // 任务行自然完成
		GOAL_MISSION_FINISH_IMMEDIATE           =     1101003001,                              // 任务行立甲完成
		GOAL_MISSION_REWARD_NORMAL              =     1101004000,                              // 任务行领取奖励
		GOAL_MISSION_UNLOCK_PACK_NORMAL         =     1101005000,                              // 分组解锁
		// =============================== GOAL_MISSION_1101 END ===============================

		// =============================== OPEN_GIFT_1102 START ===============================
		OPEN_GIFT_UNLOCK_NORMAL                 =     1102001000,                              // 任务行解锁
		/// <summary>
		/// Same layout under 1102.
		/// </summary>
		OPEN_GIFT_ACCEPT_NORMAL                 =     1102002000,                              // 任务行接受
		OPEN_GIFT_FINISH_NORMAL                 =     1102003000,                              // 任务行自然完成
		OPEN_GIFT_FINISH_IMMEDIATE              =     1102003001,                              // 任务行立甲完成
		OPEN_GIFT_REWARD_NORMAL                 =     1102004000,                              // 任务行领取奖励
		OPEN_GIFT_UNLOCK_PACK_NORMAL            =     1102005000,                              // 分组解锁
		// =============================== OPEN_GIFT_1102 END ===============================

		// =============================== LEVEL_GIFT_1104 START ===============================
		LEVEL_GIFT_UNLOCK_NORMAL                =     1104001000,                              // 任务行解锁
		/// <summary>
		/// Same layout under 1104; 1103 appears in neither this enum nor GodFuncSys.
		/// </summary>
		LEVEL_GIFT_ACCEPT_NORMAL                =     1104002000,                              // 任务行接受
		LEVEL_GIFT_FINISH_NORMAL                =     1104003000,                              // 任务行自然完成
		LEVEL_GIFT_FINISH_IMMEDIATE             =     1104003001,                              // 任务行立甲完成
		LEVEL_GIFT_REWARD_NORMAL                =     1104004000,                              // 任务行领取奖励
		/// <summary>
		/// 1104005000, the largest GodAction value.
		/// </summary>
		LEVEL_GIFT_UNLOCK_PACK_NORMAL           =     1104005000,                              // 分组解锁
		// =============================== LEVEL_GIFT_1104 END ===============================
	}// end of enum GodAction
}// end of namespace bralania.god.basal
