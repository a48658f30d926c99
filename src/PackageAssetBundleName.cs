/// <summary>
/// 包裹功能打包名
/// </summary>
internal class PackageAssetBundleName
{
    public PackageAssetBundleName()
    {

    }

    /// <summary>
    /// 包裹面板
    /// </summary>
    public static readonly string PACKAGE_PANEL = "PackagePanel";

    /// <summary>
    /// 物品图标
    /// </summary>
    public static readonly string PACKAGE_ICON = "PackageIcon";

}
