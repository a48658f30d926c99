/*
 * Opens a battle round. Create stores the round number, Round reads it back, and Execute passes it
 * to a start-round command at ROUND_START.
 */
using bralania.god.battlestage;

namespace bralania.god.battle
{
    /// <summary>
    /// 战斗轮次开始
    /// </summary>
    public class RoundStartMotion : BattleMotion
    {
        private int round;

        private RoundStartMotion()
        {
        }

        /// <summary>
        /// Returns the number given to Create, unchanged.
        /// </summary>
        public int Round
        {
            get
            {
                return round;
            }
        }

        public static RoundStartMotion Create(int round)
        {
            RoundStartMotion motion = new RoundStartMotion();
            motion.round = round;

            return motion;
        }

        public BattleMotionType Type
        {
            get
            {
                return BattleMotionType.ROUND_START;
            }
        }

        public int Index { get; set; }

        public void Execute(Branch branch)
        {
            // ROUND_START is also where BattleCreateMotion, BattleStartMotion and BattleNextMotion
            // begin their commands.
            branch.AddCmd(StageLifecycle.ROUND_START, StartRoundCmd.Create(round));
        }
    }
}
