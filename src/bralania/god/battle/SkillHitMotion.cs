/*
 * Records one hit of a skill on a target. It stores the skill, both battlers, the hit type and the
 * hit counts, and exposes all but the counts through getters. On the stage, only a dodged hit
 * produces a command: an AVOID bubble timed to that hit.
 */
using bralania.god.battlestage;
using bralania.god.skill;

namespace bralania.god.battle
{
    /// <summary>
    /// 战斗者释放技能命中
    /// </summary>
    public class SkillHitMotion : BattleMotion
    {
        private long skillID;

        private BattlerMark releaserMark;

        private BattlerMark targetMark;

        private HitType hitType;

        private int currAttackTimes;

        private int maxAttackTimes;

        private SkillHitMotion()
        {
        }

        public static SkillHitMotion Create(long skillID, BattlerMark releaser, BattlerMark target, HitType hitType, int currAttackTimes, int maxAttackTimes)
        {
            SkillHitMotion motion = new SkillHitMotion();

            motion.skillID = skillID;
            motion.releaserMark = releaser;
            motion.targetMark = target;
            motion.hitType = hitType;
            motion.currAttackTimes = currAttackTimes;
            motion.maxAttackTimes = maxAttackTimes;

            return motion;
        }

        public long SkillID
        {
            get
            {
                return skillID;
            }
        }

        /// <summary>
        /// The releaser's mark, which Execute also uses to find the skill's timing.
        /// </summary>
        public BattlerMark Releaser
        {
            get
            {
                return releaserMark;
            }
        }

        public BattlerMark Target
        {
            get
            {
                return targetMark;
            }
        }

        public HitType HitType
        {
            get
            {
                return hitType;
            }
        }

        public BattleMotionType Type
        {
            get
            {
                return BattleMotionType.SKILL_HIT;
            }
        }

        public int Index { get; set; }

        public void Execute(Branch branch)
        {
            // Only HitType.AVOID is handled, so every other hit type queues nothing here.
            switch (hitType)
            {
                case HitType.AVOID:
                    {
                        StageBattlefield battlefield = branch.Battlefield;

                        StageBattler releaser = battlefield.GetBattler(releaserMark);
                        
                        StageSkill releaserSkill = releaser.GetSkill(skillID);

                        SkillModel model = releaserSkill.Model;

                        int delay = model.HurtDelay;
                        int attackInterval = model.HurtInterval;

                        // The same timing as the skill's cure and drop motions: delay plus
                        // (currAttackTimes - 1) × interval. For example, hit 1 with HurtDelay 120
                        // starts at 120.
                        int start = (currAttackTimes - 1) * attackInterval + delay;

                        // The AVOID bubble goes on the target at ATTACK_START and carries an empty
                        // text.
                        branch.AddCmd(StageLifecycle.ATTACK_START, BubbleCmd.Create(start, 0, targetMark, BubbleType.AVOID, string.Empty));
                    }
                    break;
            }
        }
    }
}
