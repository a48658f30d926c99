namespace bralania.god.battle
{
    /// <summary>
    /// Each value is limited to the target scopes noted on that member.
    /// </summary>
    public enum TargetTypeEx
    {
        /// <summary>
        /// 自身(只限自身和己方群体)
        /// </summary>
        SELF = 1,

        /// <summary>
        /// 单体(只限单体)
        /// </summary>
        ANY = 2,

        /// <summary>
        /// 全体(只限全体敌我)
        /// </summary>
        ALL = 3,
    }
}
