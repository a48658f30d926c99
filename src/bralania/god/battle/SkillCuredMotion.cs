/*
 * Shows healing done by a skill. Execute reads the hurt timing from the releaser's skill model and
 * queues a CURED bubble at ATTACK_START, timed to the hit. It also queues an HP bar rise at
 * ATTACK_END with no delay.
 */
using bralania.god.battlestage;
using bralania.god.skill;
using System;
using UnityEngine;

namespace bralania.god.battle
{
    /// <summary>
    /// 治疗（技能标记）
    /// </summary>
    public class SkillCuredMotion : BattleMotion
    {
        private long skillID;

        private int cure;

        private BattlerMark releaserMark;

        private BattlerMark targetMark;

        private int currHP;

        private int maxHP;

        private int oldHP;

        private int currAttackTimes;

        private int maxAttackTimes;

        private SkillCuredMotion()
        {
        }

        public static SkillCuredMotion Create(long skillID, int cure, BattlerMark releaserMark, BattlerMark targetMark, int currHP, int maxHP, int oldHP, int currAttackTimes, int maxAttackTimes)
        {
            SkillCuredMotion motion = new SkillCuredMotion();
            
            motion.skillID = skillID;
            motion.cure = cure;
            motion.releaserMark = releaserMark;
            motion.targetMark = targetMark;
            motion.currHP = currHP;
            motion.maxHP = maxHP;
            motion.oldHP = oldHP;
            motion.currAttackTimes = currAttackTimes;
            motion.maxAttackTimes = maxAttackTimes;

            return motion;
        }

        public BattleMotionType Type
        {
            get
            {
                return BattleMotionType.SKILL_CURED;
            }
        }

        public int Index { get; set; }

        public void Execute(Branch branch)
        {
            StageBattlefield battlefield = branch.Battlefield;

            StageBattler releaser = battlefield.GetBattler(releaserMark);

            StageSkill releaserSkill = releaser.GetSkill(skillID);

            SkillModel model = releaserSkill.Model;

            int delay = model.HurtDelay;
            int attackInterval = model.HurtInterval;

            // The bubble's start is one delay plus an interval for each earlier hit. For example,
            // currAttackTimes 2, HurtInterval 150 and HurtDelay 50 give 150 + 50 = 200.
            int start = (currAttackTimes - 1) * attackInterval + delay;

            Attr curedAttr = new Attr();

            // The bar rises by the absolute gap between old and current HP. For example, oldHP 20
            // and currHP 65 give 45, and this happens at ATTACK_END, not at the timed start.
            branch.AddCmd(StageLifecycle.ATTACK_END, AlterValueCmd.Create(0, 0, targetMark, Mathf.Abs(oldHP - currHP), currHP, maxHP, AlterValueType.HP_UP));
            // The bubble shows cure rather than the bar gap, and it uses the computed start so
            // each hit of a multi-hit heal gets its own offset.
            branch.AddCmd(StageLifecycle.ATTACK_START, BubbleCmd.Create(start, 0, targetMark, BubbleType.CURED, cure.ToString()));
        }
    }
}
