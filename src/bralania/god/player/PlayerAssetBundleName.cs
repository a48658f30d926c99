namespace bralania.god.player
{
    /// <summary>
    /// Asset bundle of the player panels; the rename panel is loaded from it.
    /// </summary>
    public static class PlayerAssetBundleName
    {
        public static readonly string PLAYER_CHANGE_NALE_PANEL = "Player";
    }
}
