/** 
 * 舞台角色生命周期
 */
using bralania.god.battle;

namespace bralania.god.battlestage {
    /// <summary>
    /// Stage lifecycle stepping. It depends on the StageLifecycle enum values being consecutive and
    /// ending at ROUND_END.
    /// </summary>
    public static class StageBattlerLifecycles
    {
        /// <summary>
        /// 是否有下一个阶段
        /// </summary>
        public static bool HasNext(this StageLifecycle self)
        {
            return self != StageLifecycle.ROUND_END;
        }

        /// <summary>
        /// 获取下一个阶段
        /// </summary>
        public static StageLifecycle GetNext(this StageLifecycle self)
        {
            // This does no bounds check. Calling it on ROUND_END gives a value outside the enum,
            // so callers check HasNext first.
            int index = (int)self;
            ++index;
            return (StageLifecycle)index;
        }
    }
}
