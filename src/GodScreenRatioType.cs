/// <summary>
/// 屏幕适配的UI比例类型(GodScreenUtil.CountRatioType): 16:9 或 16:10
/// </summary>
public enum GodScreenRatioType {
    R1609,
    R1610,
}
