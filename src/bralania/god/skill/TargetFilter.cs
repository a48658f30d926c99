namespace bralania.god.skill
{
    /// <summary>
    /// Filters ending in _REPEATABLE allow the same target to be picked more than once.
    /// </summary>
    public enum TargetFilter : int
    {
        /// <summary>
        /// 全部目标 
        /// </summary>
        ALL                         = 0,
        /// <summary>
        /// 血量最弱 
        /// </summary>
        LIFE_WEAKEST                = 1,
        /// <summary>
        /// 随机命中
        /// </summary>
        RANDOM                      = 2,
        /// <summary>
        /// 随机可复
        /// </summary>
        RANDOM_REPEATABLE           = 3,
        /// <summary>
        /// 随机非自己
        /// </summary>
        RANDOM_NOSELF               = 4,
        /// <summary>
        /// 随机非自己可复
        /// </summary>
        RANDOM_NOSELF_REPEATABLE    = 5,
        /// <summary>
        /// buff载体
        /// </summary>
        BUFF_CARRIER                = 6,
    }
}
