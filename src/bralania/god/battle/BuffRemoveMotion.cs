/*
 * Takes a buff off the stage. Create stores the buff mark, and Execute queues the removal one step
 * after the buff's work lifecycle.
 */
using bralania.god.battlestage;
using bralania.god.skill;

namespace bralania.god.battle
{
    public class BuffRemoveMotion : BattleMotion
    {
        private BuffMark buffMark;

        public BuffRemoveMotion()
        {
        }

        public static BuffRemoveMotion Create(BuffMark buffMark)
        {
            BuffRemoveMotion motion = new BuffRemoveMotion();

            motion.buffMark = buffMark;

            return motion;
        }

        public BattleMotionType Type
        {
            get
            {
                return BattleMotionType.BUFF_REMOVE;
            }
        }

        public int Index { get; set; }

        public void Execute(Branch branch)
        {
            BuffModel model = buffMark.Model;

            // BuffWorkMotion queues AddBuffCmd on StageWorkLifecycle, and this removal lands on
            // the step GetNext gives after it, with both leading arguments 0.
            branch.AddCmd(StageBattlerLifecycles.GetNext(model.StageWorkLifecycle), RemoveBuffCmd.Create(0, 0, buffMark));
        }
    }
}
