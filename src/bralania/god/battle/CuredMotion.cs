/*
 * Shows healing that comes from neither a skill nor a buff. Create stores the heal amount and the
 * battler's HP values. Execute queues an HP bar rise and a CURED bubble at ROUND_END.
 */
using bralania.god.battlestage;
using UnityEngine;
using System;

namespace bralania.god.battle
{
    /// <summary>
    /// 治疗
    /// </summary>
    public class CuredMotion : BattleMotion
    {
        private int cure;

        private BattlerMark battlerMark;

        private int currHP;

        private int maxHP;

        private int oldHP;

        private CuredMotion()
        {
        }

        public static CuredMotion Create(int cure, BattlerMark battlerMark, int currHP, int maxHP, int oldHP)
        {
            CuredMotion motion = new CuredMotion();

            motion.cure = cure;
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
                return BattleMotionType.CURED;
            }
        }

        public int Index { get; set; }

        public void Execute(Branch branch)
        {
            // A cure of 0 or less queues nothing, so no bar or bubble appears.
            if (cure > 0)
            {
                // The bar rises by the absolute gap between old and current HP. For example, oldHP
                // 50 and currHP 80 give 30, while the bubble shows cure. Both commands use delay 0
                // on ROUND_END.
                branch.AddCmd(StageLifecycle.ROUND_END, AlterValueCmd.Create(0, 0, battlerMark, Mathf.Abs(oldHP - currHP), currHP, maxHP, AlterValueType.HP_UP));
                branch.AddCmd(StageLifecycle.ROUND_END, BubbleCmd.Create(0, 0, battlerMark, BubbleType.CURED, cure.ToString()));
            }
        }
    }
}
