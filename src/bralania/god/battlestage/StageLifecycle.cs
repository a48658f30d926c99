namespace bralania.god.battlestage
{
    /// <summary>
    /// A round holds actions, an action holds skill releases, and a release may move out, attack
    /// and move back. Values rise in that order from READY (0) to ROUND_END (12).
    /// </summary>
    public enum StageLifecycle
    {
        /// <summary>
        /// 场景打开
        /// </summary>
        READY = 0,

        /// <summary>
        /// 回合开始
        /// </summary>
        ROUND_START = 1,

        /// <summary>
        /// 动作开始
        /// </summary>
        ACTION_START = 2,

        /// <summary>
        /// 单个技能释放开始
        /// </summary>
        SKILL_RELEASE_START = 3,
        
        /// <summary>
        /// 移动到释放点开始
        /// </summary>
        MOVE_TO_RELEASE_POINT_START = 4,
        
        /// <summary>
        /// 移动到释放点结束
        /// </summary>
        MOVE_TO_RELEASE_POINT_END = 5,
        
        /// <summary>
        /// 攻击开始
        /// </summary>
        ATTACK_START = 6,

        /// <summary>
        /// 攻击结束
        /// </summary>
        ATTACK_END = 7,
        
        /// <summary>
        /// 位移回原点开始
        /// </summary>
        MOVE_BACK_START = 8,
        
        /// <summary>
        /// 位移回原点结束
        /// </summary>
        MOVE_BACK_END = 9,

        /// <summary>
        /// 单个技能释放结束
        /// </summary>
        SKILL_RELEASE_END = 10,

        /// <summary>
        /// 动作结束
        /// </summary>
        ACTION_END = 11,

        /// <summary>
        /// 回合结束
        /// </summary>
        ROUND_END = 12,
    }
}
