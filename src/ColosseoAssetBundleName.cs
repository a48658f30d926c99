/// <summary>
/// Holds the asset bundle name that the arena panels below load their prefabs from.
/// </summary>
public static class ColosseoAssetBundleName
{
    public static readonly string COLOSSEO = "Colosseo";
}
