namespace bralania.god.basal
{
	/// <summary>
	/// Grades are numbered 1 to 6 in the declared order from white to gold; zero is not a quality.
	/// </summary>
	public enum Quality
    {
        /// <summary>
        /// 白
        /// </summary>
        WHITE = 1,
        /// <summary>
        /// 绿
        /// </summary>
        GREEN = 2,
        /// <summary>
        /// 蓝
        /// </summary>
        BLUE = 3,
        /// <summary>
        /// 紫
        /// </summary>
        PURPLE = 4,
        /// <summary>
        /// 橙
        /// </summary>
        ORANGE = 5,
        /// <summary>
        /// 金
        /// </summary>
        GOLD = 6,
    }
}
