/// <summary>
/// 标签类型(GodTabManager 按此类型管理标签)
/// </summary>
public enum GodTabType {
    FORMATION,
    WARE,
    ACTIVITY,
    GENERAL,
    TOTEM,
    UNION,
}
