/*
 * Starts the fighting of a wave. Create stores the wave number, and Execute queues a single start
 * command at ROUND_START.
 */
using bralania.god.battlestage;

namespace bralania.god.battle
{
    /// <summary>
    /// 战斗开始
    /// </summary>
    public class BattleStartMotion : BattleMotion
    {
        /// <summary>
        /// Stored by Create, but Execute does not use it.
        /// </summary>
        private int waveIndex;

        private BattleStartMotion()
        {
        }

        public static BattleStartMotion Create(int waveIndex)
        {
            BattleStartMotion motion = new BattleStartMotion();

            motion.waveIndex = waveIndex;

            return motion;
        }

        public BattleMotionType Type
        {
            get
            {
                return BattleMotionType.BATTLE_START;
            }
        }

        public int Index { get; set; }

        public void Execute(Branch branch)
        {
            StageLifecycle lifecycle = StageLifecycle.ROUND_START;

            // The start command takes no arguments, and it is the only command this motion queues.
            branch.AddCmd(lifecycle, StartBattleCmd.Create());
        }
    }
}
