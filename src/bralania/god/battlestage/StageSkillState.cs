namespace bralania.god.battlestage
{
    /// <summary>
    /// 技能状态
    /// </summary>
    public enum StageSkillState
    {
        /// <summary>
        /// 未开启状态
        /// </summary>
        LOCKED = 0,

        /// <summary>
        /// 可选择状态
        /// </summary>
        SELECTABLE = 1,

        /// <summary>
        /// 已经选择状态
        /// </summary>
        SELECTED = 2,

        /// <summary>
        /// 不可选择状态
        /// </summary>
        NOT_SELECTABLE = 3,

        /// <summary>
        /// 没有足够MP状态
        /// </summary>
        LACK_OF_MP = 4
    }
}
