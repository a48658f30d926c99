/// <summary>
/// Holds the asset bundle name that the mission prefabs and panels are loaded from.
/// </summary>
public class MissionAssetBundleName
{
    public static readonly string Mission = "Mission";
}
