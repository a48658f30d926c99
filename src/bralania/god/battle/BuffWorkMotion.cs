/*
 * Shows a buff taking effect. Create stores the buff mark, and Execute queues an add-buff command
 * whose step, delay and timeout all come from the buff model.
 */
using bralania.god.battlestage;
using bralania.god.skill;
using System;

namespace bralania.god.battle
{
    public class BuffWorkMotion : BattleMotion
    {
        private BuffMark buffMark;

        public BuffWorkMotion()
        {
        }

        public static BuffWorkMotion Create(BuffMark buffMark)
        {
            BuffWorkMotion motion = new BuffWorkMotion();

            motion.buffMark = buffMark;

            return motion;
        }

        public BattleMotionType Type
        {
            get
            {
                return BattleMotionType.BUFF_WORK;
            }
        }

        public int Index { get; set; }

        public void Execute(Branch branch)
        {
            BuffModel model = buffMark.Model;

            // StageWorkLifecycle is also the base from which BuffRemoveMotion places its removal,
            // one step later.
            branch.AddCmd(model.StageWorkLifecycle, AddBuffCmd.Create(model.StageWorkDelay, model.StageWorkTimeout, buffMark));
        }
    }
}
