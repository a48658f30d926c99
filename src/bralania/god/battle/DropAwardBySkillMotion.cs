/*
 * Shows loot dropped by a skill hit. Execute finds the releaser on the branch's battlefield and
 * reads the skill's hurt delay and interval from the releaser's skill model. It uses them to time
 * one drop command at ATTACK_START so the drop lines up with the hit that caused it.
 */
using bralania.god.battlestage;
using bralania.god.skill;
using System.Collections.Generic;

namespace bralania.god.battle
{
    public class DropAwardBySkillMotion : BattleMotion
    {
        private IList<DropAward> dropAwardList;

        private BattlerMark releaserMark;

        private BattlerMark targetMark;

        private long skillID;

        private HitType hitType;

        private int currAttackTimes;

        private int maxAttackTimes;

        private DropAwardBySkillMotion()
        {
        }

        public static DropAwardBySkillMotion Create(IList<DropAward> dropAwardList, BattlerMark releaserMark, BattlerMark targetMark, long skillID, HitType hitType, int currAttackTimes, int maxAttackTimes)
        {
            DropAwardBySkillMotion motion = new DropAwardBySkillMotion();

            motion.dropAwardList = dropAwardList;
            motion.releaserMark = releaserMark;
            motion.targetMark = targetMark;
            motion.skillID = skillID;
            motion.hitType = hitType;
            motion.currAttackTimes = currAttackTimes;
            motion.maxAttackTimes = maxAttackTimes;

            return motion;
        }

        public BattleMotionType Type
        {
            get
            {
                return BattleMotionType.DROP_AWARD_BY_SKILL;
            }
        }

        public int Index { get; set; }

        public void Execute(Branch branch)
        {
            StageBattlefield battlefield = branch.Battlefield;

            StageBattler releaser = battlefield.GetBattler(releaserMark);
            StageBattler target = battlefield.GetBattler(targetMark);

            StageSkill releaserSkill = releaser.GetSkill(skillID);

            SkillModel model = releaserSkill.Model;

            int delay = model.HurtDelay;
            int attackInterval = model.HurtInterval;

            // Hit n of a multi-hit skill starts after one delay plus n-1 intervals. For example,
            // currAttackTimes 3, HurtInterval 200 and HurtDelay 100 give 2 × 200 + 100 = 500.
            // currAttackTimes 1 gives just the delay.
            int start = (currAttackTimes - 1) * attackInterval + delay;

            // The start value fills the command's first argument, and the whole award list goes to
            // the target mark.
            branch.AddCmd(StageLifecycle.ATTACK_START, DropAwardCmd.Create(start, 0, targetMark, dropAwardList));
        }
    }
}
