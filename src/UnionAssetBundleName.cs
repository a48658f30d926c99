/// <summary>
/// Names of the asset bundles the union views are loaded from.
/// </summary>
public class UnionAssetBundleName
{
    public static readonly string UNION_PANEL = "UnionPanel";
    public static readonly string UNION_ACTIVITY = "UnionActivity";
    public static readonly string UNION_WAR = "UnionWar";
}
