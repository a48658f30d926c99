/*
 * Reports the outcome of a battle. Create stores the winning camp, and Execute hands that camp to
 * a finish command at ROUND_END.
 */
using bralania.god.battlestage;

namespace bralania.god.battle
{
    /// <summary>
    /// 战斗结果
    /// </summary>
    public class BattleFinishMotion : BattleMotion
    {
        /// <summary>
        /// The winning camp, passed unchanged to FinishCmd.Create.
        /// </summary>
        private Camp winner;

        private BattleFinishMotion()
        {
        }

        public static BattleFinishMotion Create(Camp winner)
        {
            BattleFinishMotion motion = new BattleFinishMotion();
            
            motion.winner = winner;

            return motion;
        }

        public BattleMotionType Type
        {
            get
            {
                return BattleMotionType.BATTLE_FINISH;
            }
        }

        public int Index { get; set; }

        public void Execute(Branch branch)
        {
            // The result is queued on ROUND_END, the same step that RoundEndMotion uses for its
            // end-of-round command.
            branch.AddCmd(StageLifecycle.ROUND_END, FinishCmd.Create(winner));
        }
    }
}
