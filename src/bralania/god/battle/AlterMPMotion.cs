/*
 * Turns a recorded MP change into stage commands. Create captures the battler, the old, current
 * and maximum MP, the changed amount, the add flag and the bubble flag. Execute then queues an MP
 * bar change at ATTACK_START that rises or falls according to add. For some gains it also queues a
 * number bubble at ROUND_END.
 */
using bralania.god.battlestage;
using UnityEngine;
using System;

namespace bralania.god.battle
{
    /// <summary>
    /// 战斗者MP改变
    /// </summary>
    public class AlterMPMotion : BattleMotion
    {
        private BattlerMark battler;

        private int alteredMP;

        private int oldMP;

        private int currMP;

        private int maxMP;

        private bool add;

        private bool bubble;

        private AlterMPMotion()
        {
        }

        public static AlterMPMotion Create(BattlerMark battler, int alteredMP, int currMp, int maxMP, int oldMP, bool add, bool bubble = false)
        {
            AlterMPMotion motion = new AlterMPMotion();

            motion.battler = battler;
            motion.alteredMP = alteredMP;
            motion.currMP = currMp;
            motion.maxMP = maxMP;
            motion.add = add;
            motion.oldMP = oldMP;
            motion.bubble = bubble;

            return motion;
        }

        public BattleMotionType Type
        {
            get
            {
                return BattleMotionType.ALTER_MP;
            }
        }

        public int Index { get; set; }

        public void Execute(Branch branch)
        {
            if (add)
            {
                // The bar moves by the absolute gap between old and current MP, not by alteredMP.
                // For example, oldMP 30 and currMP 50 give 20 with MP_UP.
                branch.AddCmd(StageLifecycle.ATTACK_START, AlterValueCmd.Create(0, 0, battler, Mathf.Abs(oldMP - currMP), currMP, maxMP, AlterValueType.MP_UP));
                // A bubble needs add, a positive alteredMP and the bubble flag, which is false
                // unless the caller passes true. The bubble shows alteredMP as text and goes on
                // ROUND_END, not ATTACK_START.
                if (alteredMP > 0 && bubble)
                {
                    branch.AddCmd(StageLifecycle.ROUND_END, BubbleCmd.Create(0, 0, battler, BubbleType.ADDMP, alteredMP.ToString()));
                }
            }
            else
            {
                // Losses use the same absolute gap with MP_DOWN and get no bubble, whatever the
                // bubble flag holds.
                branch.AddCmd(StageLifecycle.ATTACK_START, AlterValueCmd.Create(0, 0, battler, Mathf.Abs(oldMP - currMP), currMP, maxMP, AlterValueType.MP_DOWN));
            }
        }
    }
}
