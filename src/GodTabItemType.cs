/// <summary>
/// 子标签类型; NULL 表示没有子标签
/// </summary>
public enum GodTabItemType {
    NULL,
    // 装备界面 (WareRightPanelController) 的四个标签
    WEAR,
    STRENGTHEN,
    ENCHANTING,
    UPGRADE_STAR,
    // 公会界面 (UnionInfoPanelController) 的四个标签
    UNION_INFO,
    UNION_MEMBER,
    UNION_BUILD,
    UNION_ACTIVITY,
    // 活动界面 (ActivityController) 的标签, 与 ActivityType 同名
    ANNOUNCEMENT,
    SIGN,
    OPEN_GIFT,
    FUND,
    OS_ACCUMULATE_PAY_PLAN,
    SWITCH_ACTIVITY,
    // 武将与图腾界面 (GeneralUIController, TotemUIController) 的四个标签
    PROMOTE,
    SKILL,
    EXP,
    ABILITY,
}
