/// <summary>
/// String keys for registered views. A key must match the one a View was registered with, because
/// ViewManager looks views up by this string.
/// </summary>
public static class ViewKeys
{
    public static readonly string MESSAGE_BOX_CONTAINER_VIEW = "MESSAGE_BOX_CONTAINER_VIEW";

    public static readonly string CONFIRM_BOX_CONTAINER_VIEW = "CONFIRM_BOX_CONTAINER_VIEW";

    public static readonly string POP_BOX_CONTAINER_VIEW = "POP_BOX_CONTAINER_VIEW";

    /** 引导界面 */
    public static readonly string GUIDE_VIEW = "GUIDE_VIEW";
    /** 引导界面 */
    public static readonly string GUIDE_MASK_VIEW = "GUIDE_MASK_VIEW";

    public static readonly string GUIDE_ANIME_VIEW = "GUIDE_ANIME_VIEW";

    /// <summary>
    /// 等待loading界面
    /// </summary>
    public static readonly string WAIT_LOADING_VIEW = "WAIT_LOADING_VIEW";

    /// <summary>
    /// socket断开的等待界面
    /// </summary>
    public static readonly string RECONNECTING_VIEW = "RECONNECTING_VIEW";

    /// <summary>
    /// socket断开的等待界面
    /// </summary>
    public static readonly string RECONNECT_VIEW = "RECONNECT_VIEW";

    /// <summary>
    /// socket断开的等待界面
    /// </summary>
    public static readonly string OFF_LINE_VIEW = "OFF_LINE_VIEW";

	/// <summary>
	/// 活动
	/// </summary>
	public static readonly string ACTIVITY_VIEW = "ACTIVITY_VIEW";

	/// <summary>
	/// 首冲界面
	/// </summary>
	public static readonly string FIRST_CHARGE_VIEW = "FIRST_CHARGE_VIEW";
	
	/// <summary>
	/// 超值计划界面
	/// </summary>
	public static readonly string PREFERENTIAL_PAY_PLAN_VIEW = "PREFERENTIAL_PAY_PLAN_VIEW";
	
	/// <summary>
	/// 限时比拼
	/// </summary>
	public static readonly string TIME_LIMIT_RANK = "TIME_LIMIT_RANK";

    /// <summary>
    /// 活动界面
    /// </summary>
    public static readonly string CAMPAIGN_VIEW = "CAMPAIGN_VIEW";
    /// <summary>
    /// 挑战
    /// </summary>
    public static readonly string CHALLENGE_VIEW = "CHALLENGE_VIEW";
    /// <summary>
    /// 战役排名信息
    /// </summary>
    public static readonly string CAMPAIGN_RANKING_VIEW = "CAMPAIGN_RANKING_VIEW";
    /// <summary>
    /// 战役副本宝箱
    /// </summary>
    public static readonly string CAMPAIGN_BOX_VIEW = "CAMPAIGN_BOX_VIEW";
    /// <summary>
    /// 战役副本战胜神的奖励宝箱
    /// </summary>
    public static readonly string CAMPAIGN_GOD_AWARD_VIEW = "CAMPAIGN_GOD_AWARD_VIEW";
    /// <summary>
    /// 战役扫荡
    /// </summary>
    public static readonly string CAMPAIGN_MOP_UP_VIEW = "CAMPAIGN_MOP_UP_VIEW";
    /// <summary>
    /// 战役神秘商店tip
    /// </summary>
    public static readonly string CAMPAIGN_MYSTICAL_SHOP_TIP_VIEW = "CAMPAIGN_MYSTICAL_SHOP_TIP_VIEW";
    /// <summary>
    /// 战役黑市商店tip
    /// </summary>
    public static readonly string CAMPAIGN_BLACK_MARKET_SHOP_TIP_VIEW = "CAMPAIGN_BLACK_MARKET_SHOP_TIP_VIEW";
    /** 聊天 */
    public static readonly string CHAT_VIEW = "CHAT_VIEW";

    /** 聊天 */
    public static readonly string CHAT_PROMPT_VIEW = "CHAT_PROMPT_VIEW";
    /** 角斗场界面 CombatView*/
    public static readonly string COLOSSEO_VIEW = "COLOSSEO_VIEW";
    /** 角斗场规则界面 CombatView*/
    public static readonly string COLOSSEO_RULE_VIEW = "COLOSSEO_RULE_VIEW";
    /** 角斗场排行榜界面 CombatView*/
    public static readonly string COLOSSEO_RANK_VIEW = "COLOSSEO_RANK_VIEW";
    /** 角斗场战报界面 CombatView*/
    public static readonly string COLOSSEO_RANK_PLAYER_VIEW = "COLOSSEO_RANK_PLAYER_VIEW";
    /// <summary>
    /// No comment is attached to this key; it is a separate key from the ranking views above.
    /// </summary>
    public static readonly string COLOSSEO_RECORD_VIEW = "COLOSSEO_RECORD_VIEW";

    /** 对话框 **/
    public static readonly string DIALOG_BOX = "DIALOG_BOX";

    public static readonly string INTRODUCE_BOX = "INTRODUCE_BOX";

    public static readonly string SKIP_BOX = "SKIP_BOX";

    /// <summary>
    /// 远征
    /// </summary>
    public static readonly string EXPEDITION_VIEW = "EXPEDITION_VIEW";

    public static readonly string MYSTICAL_LEVEL_VIEW = "MYSTICAL_LEVEL_VIEW";
    /// <summary>
    /// 领取奖励界面
    /// </summary>
    public static readonly string EXPEDITION_AWARD_BOX_VIEW = "EXPEDITION_AWARD_BOX_VIEW";

    public static readonly string GENERAL_VIEW = "GENERAL_VIEW";

    public static readonly string TOTEM_VIEW = "TOTEM_VIEW";
    /** 战斗者收到界面 */
    public static readonly string FIGHTER_RECEIVE_VIEW = "FIGHTER_RECEIVE_VIEW";

    /** 解锁技能界面 */
    public static readonly string UNLOCK_SKILL_TIPS_VIEW = "UNLOCK_SKILL_TIPS_VIEW";

    /// <summary>
    /// 阵型
    /// </summary>
    public static readonly string FORMATION_VIEW = "FORMATION_VIEW";

    /// <summary>
    /// 图鉴
    /// </summary>
    public static readonly string HANDBOOK_VIEW = "HANDBOOK_VIEW";

    /// <summary>
    /// 邮件
    /// </summary>
    public static readonly string MAIL_VIEW = "MAIL_VIEW";

    /// <summary>
    /// 庄园
    /// </summary>
    public static readonly string MANOR_UI = "MANOR_UI";

    /// <summary>
    /// 目标任务
    /// </summary>
    public static readonly string GOAL_MISSION_VIEW = "GOAL_MISSION_VIEW";

    /// <summary>
    /// 每日目标
    /// </summary>
    public static readonly string DAILY_MISSION_VIEW = "DAILY_MISSION_VIEW";

    /// <summary>
    /// 任務獎勵
    /// </summary>
    public static readonly string MISSION_REWARD_VIEW = "MISSION_REWARD_VIEW";

    /// <summary>
    /// 背包界面
    /// </summary>
    public static readonly string PACKAGE_VIEW = "PACKAGE_VIEW";
    public static readonly string PROP_UESD_VIEW = "PROP_UESD_VIEW";

    /// <summary>
    /// 合成界面
    /// </summary>
    public static readonly string COMPOUND_VIEW = "COMPOUND_VIEW";

    /// <summary>
    /// 批量出售
    /// </summary>
    public static readonly string BATCH_SELL_VIEW = "BATCH_SELL_VIEW";

    /// <summary>
    /// 前往界面
    /// </summary>
    public static readonly string DETAILS_VIEW = "SOURCE_VIEW";

    /// <summary>
    /// Vip界面
    /// </summary>
    public static readonly string VIP_VIEW = "VIP_VIEW";

    /// <summary>
    /// 玩家信息
    /// </summary>
    public static readonly string PLAYER_VIEW = "PLAYER_VIEW";

    /// <summary>
    /// 选择头像
    /// </summary>
    public static readonly string PLAYER_SELECT_HEAD_VIEW = "PLAYER_SELECT_HEAD_VIEW";

    /// <summary>
    /// 青色设置
    /// </summary>
    public static readonly string PLAYER_SYE_SET_VIEW = "PLAYER_SYE_SET_VIEW";

    /// <summary>
    /// 兑換金币
    /// </summary>
    public static readonly string PLAYER_GILF_EXCHANGE_VIEW = "PLAYER_GILF_EXCHANGE_VIEW";

    /// <summary>
    /// 创建角色界面
    /// </summary>
    public static readonly string PLAYER_CREATE_NAME_VIEW = "PLAYER_CREATE_NAME_VIEW";

    public static readonly string PLAYER_FIGHTERS_POWER_VIEW = "PLAYER_FIGHTERS_POWER_VIEW";

    /// <summary>
    /// 排行
    /// </summary>
    public static readonly string RANK_VIEW = "RANK_VIEW";

    /// <summary>
    /// 交换界面
    /// </summary>
    public static readonly string EXCHANGE_VIEW = "EXCHANGE_VIEW";

    /// <summary>
    /// 商店界面
    /// </summary>
    public static readonly string SHOP_VIEW = "SHOP_VIEW";

    /// <summary>
    /// 图腾秘境
    /// </summary>
    public static readonly string TOTEMSECRET_VIEW = "TOTEMSECRET_VIEW";

    /// <summary>
    /// 宝箱
    /// </summary>
    public static readonly string TREASURE_BOX_VIEW = "TREASURE_BOX_VIEW";

    /// <summary>
    /// 单个宝箱领取界面
    /// </summary>
    public static readonly string TREASURE_AWARD_VIEW = "TREASURE_AWARD_VIEW";

    /// <summary>
    /// 挑战界面
    /// </summary>
    public static readonly string TRIAL_VIEW = "TRIAL_VIEW";

    /// <summary>
    /// boss奖励展示界面
    /// </summary>
    public static readonly string TRIAL_AWARD_VIEW = "TRIAL_AWARD_VIEW";

    /// <summary>
    /// 公会
    /// </summary>
    public static readonly string UNION_VIEW = "UNION_VIEW";
    /// <summary>
    /// 审核成员列表
    /// </summary>
    public static readonly string UNION_MEMBER_CHECK_VIEW = "UNION_MEMBER_CHECK_VIEW";
    /// <summary>
    /// 创建公会
    /// </summary>
    public static readonly string UNION_CREATE_VIEW = "UNION_CREATE_VIEW";
    /// <summary>
    /// 公会战
    /// </summary>
    public static readonly string UNION_WAR_VIEW = "UNION_WAR_VIEW";

    /// <summary>
    /// 神装
    /// </summary>
    public static readonly string WARE_VIEW = "WARE_VIEW";

    /// <summary>
    /// 神装羁绊
    /// </summary>
    public static readonly string WARE_FETTER_VIEW = "WARE_FETTER_VIEW";


    /// <summary>
    /// 神装穿戴展示界面
    /// </summary>
    public static readonly string WEARWAREBOX_VIEW = "WEARWAREBOX_VIEW";


    /// <summary>
    /// 神装提示框
    /// </summary>
    public static readonly string WAREINFOPANEL_VIEW = "WAREINFOPANEL_VIEW";
    /// <summary>
    /// 神装炼化
    /// </summary>
    public static readonly string WARE_ENCHANTING_VIEW = "WARE_ENCHANTING_VIEW";
    /// <summary>
    /// 神装批量附灵
    /// </summary>
    public static readonly string WARE_BATCH_ADD_VIEW = "WARE_BATCH_ADD_VIEW";

    /// <summary>
    /// 神装升阶
    /// </summary>
    public static readonly string WARE_UPGRADE_STAR_VIEW = "WARE_UPGRADE_STAR_VIEW";
    
}
