/*
 * Closes a battle on the stage. Create takes no data, and Execute queues a single command that
 * hides the avatar bar.
 */
using bralania.god.battlestage;

namespace bralania.god.battle
{
    public class BattleEndMotion : BattleMotion
    {
        private BattleEndMotion()
        {
        }

        public static BattleEndMotion Create()
        {
            BattleEndMotion motion = new BattleEndMotion();

            return motion;
        }

        public BattleMotionType Type
        {
            get
            {
                return BattleMotionType.BATTLE_END;
            }
        }

        public int Index { get; set; }

        public void Execute(Branch branch)
        {
            // The hide command goes on ROUND_START, and both of its leading arguments are 0.
            StageLifecycle lifecycle = StageLifecycle.ROUND_START;

            //隐藏头像栏
            branch.AddCmd(lifecycle, HideAvatarUICmd.Create(0, 0));
        }
    }
}
