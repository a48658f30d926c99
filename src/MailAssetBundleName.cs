/// <summary>
/// Names the asset bundle from which MailConfig loads the mail panel prefab.
/// </summary>
public static class MailAssetBundleName
{
    public static readonly string MAIL = "Mail";
}
