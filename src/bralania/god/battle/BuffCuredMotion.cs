/*
 * Shows healing that comes from a buff. Create stores the heal amount, the buff and the battler's
 * HP values. Execute queues an HP bar rise and a CURED bubble, both on the buff model's action
 * lifecycle with its action delay.
 */
using bralania.god.battlestage;
using bralania.god.skill;
using System;

namespace bralania.god.battle
{
    /// <summary>
    /// 治疗（BUFF标记）
    /// </summary>
    public class BuffCuredMotion : BattleMotion
    {
        private int cure;

        private BattlerMark battlerMark;

        private BuffMark buffMark;

        private int currHP;

        private int maxHP;

        private int oldHP;

        private BuffCuredMotion()
        {
        }

        public static BuffCuredMotion Create(int cure, BuffMark buffMark, BattlerMark battlerMark, int currHP, int maxHP, int oldHP)
        {
            BuffCuredMotion motion = new BuffCuredMotion();

            motion.cure = cure;
            motion.buffMark = buffMark;
            motion.battlerMark = battlerMark;
            motion.currHP = currHP;
            motion.maxHP = maxHP;
            motion.oldHP = oldHP;

            return motion;
        }

        public BattleMotionType Type
        {
            get
            {
                return BattleMotionType.BUFF_CURED;
            }
        }

        public int Index { get; set; }

        public void Execute(Branch branch)
        {
            BuffModel model = buffMark.Model;

            // The bar rises by the absolute gap between old and current HP. For example, oldHP 60
            // and currHP 90 give 30, which can differ from cure when HP is capped at maxHP.
            branch.AddCmd(model.StageActionLifecycle, AlterValueCmd.Create(model.StageActionDelay, 0, battlerMark, Math.Abs(oldHP - currHP), currHP, maxHP, AlterValueType.HP_UP));
            // The bubble shows cure, not the bar change. Unlike CuredMotion, it is queued even
            // when cure is 0.
            branch.AddCmd(model.StageActionLifecycle, BubbleCmd.Create(model.StageActionDelay, 0, battlerMark, BubbleType.CURED, cure.ToString()));
        }
    }
}
