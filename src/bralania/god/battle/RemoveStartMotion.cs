/*
 * Marks the start of a battler's removal. Create stores the battler mark, and the motion reports
 * REMOVE_START.
 */
using bralania.god.battlestage;

namespace bralania.god.battle
{
    /// <summary>
    /// 战斗者移除回合开始
    /// </summary>
    public class RemoveStartMotion : BattleMotion
    {
        private BattlerMark battlerMark;

        private RemoveStartMotion()
        {
        }

        public static RemoveStartMotion Create(BattlerMark battler)
        {
            RemoveStartMotion motion = new RemoveStartMotion();

            motion.battlerMark = battler;

            return motion;
        }

        public BattleMotionType Type
        {
            get
            {
                return BattleMotionType.REMOVE_START;
            }
        }

        public int Index { get; set; }

        /// <summary>
        /// Adds no commands. Any stage effect of the removal comes from RemoveEndMotion.
        /// </summary>
        public void Execute(Branch branch)
        {
        }
    }
}
