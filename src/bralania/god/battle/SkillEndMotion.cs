/*
 * Marks the end of a skill release. It stores the skill ID and the releaser's mark and exposes
 * both through getters. It reports SKILL_END, and Execute queues nothing.
 */
using bralania.god.battlestage;

namespace bralania.god.battle
{
    /// <summary>
    /// 战斗者释放技能结束
    /// </summary>
    public class SkillEndMotion : BattleMotion
    {
        private long skillID;

        private BattlerMark releaser;

        private SkillEndMotion()
        {
        }

        public static SkillEndMotion Create(long skillID, BattlerMark releaser)
        {
            SkillEndMotion motion = new SkillEndMotion();

            motion.skillID = skillID;
            motion.releaser = releaser;

            return motion;
        }

        /// <summary>
        /// The skill ID given to Create.
        /// </summary>
        public long SkillID
        {
            get
            {
                return skillID;
            }
        }

        /// <summary>
        /// The releaser's mark given to Create.
        /// </summary>
        public BattlerMark Releaser
        {
            get
            {
                return releaser;
            }
        }

        public BattleMotionType Type
        {
            get
            {
                return BattleMotionType.SKILL_END;
            }
        }

        public int Index { get; set; }

        public void Execute(Branch branch)
        {
        }
    }
}
