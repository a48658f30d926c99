/*
 * Closes a battle round. Create stores whether the battle ends with this round, and Execute passes
 * that flag to an end-round command at ROUND_END.
 */
using bralania.god.battlestage;

namespace bralania.god.battle
{
    /// <summary>
    /// 战斗轮次结束
    /// </summary>
    public class RoundEndMotion : BattleMotion
    {
        private bool battleEnd;

        private RoundEndMotion()
        {
        }

        public static RoundEndMotion Create(bool battleEnd)
        {
            RoundEndMotion motion = new RoundEndMotion();
            
            motion.battleEnd = battleEnd;
            
            return motion;
        }

        public BattleMotionType Type
        {
            get
            {
                return BattleMotionType.ROUND_END;
            }
        }

        public int Index { get; set; }

        public void Execute(Branch branch)
        {
            // The battleEnd flag is passed through unchanged, and this is the only command queued.
            branch.AddCmd(StageLifecycle.ROUND_END, EndRoundCmd.Create(battleEnd));
        }
    }
}
