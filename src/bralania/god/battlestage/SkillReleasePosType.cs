namespace bralania.god.battlestage
{
    /// <summary>
    /// 技能释放位置类型
    /// </summary>
    public enum SkillReleasePosType
    {
        /// <summary>
        /// 目标点
        /// </summary>
        TARGET = 1,

        /// <summary>
        /// 中点
        /// </summary>
        CENTER = 2,
        
        /// <summary>
        /// 自身
        /// </summary>
        SELF = 3,
        
        /// <summary>
        /// 目标点前方
        /// </summary>
        TARGET_FRONT = 4,
        
        /// <summary>
        /// 中点前方
        /// </summary>
        CENTER_FRONT = 5,
        
        /// <summary>
        /// 目标点后方
        /// </summary>
        TARGET_BACK = 6,
        
        /// <summary>
        /// 中点后方
        /// </summary>
        CENTER_BACK = 7,
    }
}
