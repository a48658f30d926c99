/*
 * Shows an MP change caused by a skill. Create stores the battler and the MP values. Execute
 * queues one MP bar change at ATTACK_END, rising or falling according to add.
 */
using bralania.god.battlestage;
using bralania.god.skill;
using UnityEngine;
using System;

namespace bralania.god.battle
{
    /// <summary>
    /// 战斗者MP改变（技能标记）
    /// </summary>
    public class SkillAlterMPMotion : BattleMotion
    {
        private BattlerMark battler;

        private int alteredMP;

        private int oldMP;

        private int currMP;

        private int maxMP;

        private bool add;

        private SkillAlterMPMotion()
        {
        }

        public static SkillAlterMPMotion Create(BattlerMark battler, int alteredMP, int currMp, int maxMP, int oldMP, bool add, bool bubble = false)
        {
            SkillAlterMPMotion motion = new SkillAlterMPMotion();

            motion.battler = battler;
            motion.alteredMP = alteredMP;
            motion.currMP = currMp;
            motion.maxMP = maxMP;
            motion.add = add;
            motion.oldMP = oldMP;

            return motion;
        }

        public BattleMotionType Type
        {
            get
            {
                return BattleMotionType.SKILL_ALTER_MP;
            }
        }

        public int Index { get; set; }

        public void Execute(Branch branch)
        {
            if (add)
            {
                // The bar moves by the absolute gap between old and current MP. For example, oldMP
                // 80 and currMP 60 give 20. It goes on ATTACK_END with delay 0, whereas
                // AlterMPMotion uses ATTACK_START.
                branch.AddCmd(StageLifecycle.ATTACK_END, AlterValueCmd.Create(0, 0, battler, Mathf.Abs(oldMP - currMP), currMP, maxMP, AlterValueType.MP_UP));
            }
            else
            {
                // Decreases use the same gap with MP_DOWN, and no bubble is queued in either
                // branch.
                branch.AddCmd(StageLifecycle.ATTACK_END, AlterValueCmd.Create(0, 0, battler, Mathf.Abs(oldMP - currMP), currMP, maxMP, AlterValueType.MP_DOWN));
            }
        }
    }
}
