/// <summary>
/// 运行平台: W 桌面(含编辑器), A Android, I iOS
/// </summary>
public enum GodPlatform {
    W,
    A,
    I,
}
