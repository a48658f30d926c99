namespace bralania.god.activity
{
    /// <summary>
    /// Asset bundle of the activity panels (sign-in, opening gift and their popups).
    /// </summary>
    public static class ActivityAssetBundleName
    {
        public static readonly string ACTIVITY = "Activity";
    }
}
