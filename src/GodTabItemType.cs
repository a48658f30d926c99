/// <summary>
/// 子标签类型; NULL 表示没有子标签
/// </summary>
public enum GodTabItemType {
    NULL,
    WEAR,
}
