namespace bralania.god.battlestage
{
    /// <summary>
    /// 正在加载的项
    /// </summary>
    public static class StageLoadingTag
    {
        /// <summary>
        /// 战场信息
        /// </summary>
        public const string LOADING_BATTLEFIELD = "LOADING_BATTLEFIELD";
    }
}
