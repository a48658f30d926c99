/*
 * Turns an MP change caused by a buff into a stage command. Create stores the buff mark, the
 * battler and the MP values. Execute takes the step and the delay from the buff's model and queues
 * an MP bar change upward or downward, depending on add.
 */
using bralania.god.battlestage;
using bralania.god.skill;
using UnityEngine;
using System;

namespace bralania.god.battle
{
    /// <summary>
    /// 战斗者MP改变（BUFF标记）
    /// </summary>
    public class BuffAlterMPMotion : BattleMotion
    {
        private BuffMark buffMark;

        private BattlerMark battler;

        private int alteredMP;

        private int oldMP;

        private int currMP;

        private int maxMP;

        private bool add;

        private BuffAlterMPMotion()
        {
        }

        public static BuffAlterMPMotion Create(BuffMark buffMark, BattlerMark battler, int alteredMP, int currMp, int maxMP, int oldMP, bool add)
        {
            BuffAlterMPMotion motion = new BuffAlterMPMotion();

            motion.battler = battler;
            motion.alteredMP = alteredMP;
            motion.currMP = currMp;
            motion.maxMP = maxMP;
            motion.add = add;
            motion.oldMP = oldMP;
            motion.buffMark = buffMark;

            return motion;
        }

        public BattleMotionType Type
        {
            get
            {
                return BattleMotionType.BUFF_ALTER_MP;
            }
        }

        public int Index { get; set; }

        public void Execute(Branch branch)
        {
            // The lifecycle and the delay come from the buff model instead of a fixed step, so
            // each buff decides when its MP change shows.
            BuffModel model = buffMark.Model;

            if (add)
            {
                // The bar moves by the absolute gap between old and current MP. For example, oldMP
                // 40 and currMP 25 give 15. MP_UP or MP_DOWN is chosen by add alone, and no bubble
                // is queued.
                branch.AddCmd(model.StageActionLifecycle, AlterValueCmd.Create(model.StageActionDelay, 0, battler, Mathf.Abs(oldMP - currMP), currMP, maxMP, AlterValueType.MP_UP));
            }
            else
            {
                branch.AddCmd(model.StageActionLifecycle, AlterValueCmd.Create(model.StageActionDelay, 0, battler, Mathf.Abs(oldMP - currMP), currMP, maxMP, AlterValueType.MP_DOWN));
            }
        }
    }
}
