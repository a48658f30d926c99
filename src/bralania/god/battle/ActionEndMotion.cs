/*
 * Marks the end of one battler's action in a battle report. Create stores the battler's mark, Type
 * reports ACTION_END, and Execute adds no command to the branch.
 */
using bralania.god.battlestage;

namespace bralania.god.battle
{
    /// <summary>
    /// 行动结束
    /// </summary>
    public class ActionEndMotion : BattleMotion
    {
        private BattlerMark battler;

        private ActionEndMotion()
        {
        }

        public static ActionEndMotion Create(BattlerMark battler)
        {
            ActionEndMotion motion = new ActionEndMotion();

            motion.battler = battler;
            
            return motion;
        }

        public BattleMotionType Type
        {
            get
            {
                return BattleMotionType.ACTION_END;
            }
        }

        /// <summary>
        /// BattleReport.PushMotion sets Index to the motion's position in the report's list.
        /// </summary>
        public int Index { get; set; }

        public void Execute(Branch branch)
        {
        }
    }
}
