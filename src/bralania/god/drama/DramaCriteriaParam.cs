namespace bralania.god.drama
{
    /// <summary>
    /// Holds the settings for every criteria type; only the one matching the type is read.
    /// </summary>
    public class DramaCriteriaParam
    {
        public DramaCriteriaParam()
        {
        }

        /// <summary>
        /// 指引出现
        /// </summary>
        public GuideParam GuideAppearing { get; set; }
        /// <summary>
        /// 指引消失
        /// </summary>
        public GuideParam GuideDisappeared { get; set; }

        public class GuideParam
        {
            public GuideParam()
            {
            }

            /// <summary>
            /// 通用引导ID
            /// </summary>
            /// <value>The guide I.</value>
            public int GuideID { get; set; }

            /// <summary>
            /// 引导步骤ID
            /// </summary>
            /// <value>The guide step I.</value>
            public int GuideStepID { get; set; }
        }

        /// <summary>
        /// 使用技能开始
        /// </summary>
        public UseSkillParam UseSkillStart { get; set; }

        /// <summary>
        /// 使用技能结束
        /// </summary>
        public UseSkillParam UseSkillEnd { get; set; }

        public class UseSkillParam
        {
            public UseSkillParam()
            {
            }
            /// <summary>
            /// 阵营
            /// </summary>
            /// <value>The camp.</value>
            /// <see cref="bralania.god.core.data.CampType"/>
            public string Camp { get; set; }

            /// <summary>
            /// 位置索引
            /// </summary>
            public int PosIndex { get; set; }

            /// <summary>
            /// Battle wave in which the skill use is checked.
            /// </summary>
            public int Wave { get; set; }

            /// <summary>
            /// 回合
            /// </summary>
            public int Round { get; set; }
        }

        /// <summary>
        /// 回合开始
        /// </summary>
        public RoundParam RoundStart { get; set; }

        /// <summary>
        /// 回合结束
        /// </summary>
        /// <value>The round end.</value>
        public RoundParam RoundEnd { get; set; }

        public class RoundParam
        {
            public RoundParam()
            {
            }

            /// <summary>
            /// Wave this round belongs to.
            /// </summary>
            public int Wave { get; set; }
            /// <summary>
            /// 回合
            /// </summary>
            public int Round { get; set; }
        }

        /// <summary>
        /// 战斗开始
        /// </summary>
        public BattleStartParam BattleStart { get; set; }

        public class BattleStartParam
        {
            public BattleStartParam()
            {
            }

            /// <summary>
            /// 波次
            /// </summary>
            /// <value>The wave.</value>
            public int Wave { get; set; }
        }

        /// <summary>
        /// 挑战关卡
        /// </summary>
        public ChallengeCampaignParam ChallengeCampaign { get; set; }

        public class ChallengeCampaignParam
        {
            public ChallengeCampaignParam() { }

            /// <summary>
            /// 关卡ID
            /// </summary>
            /// <value>The I.</value>
            public int ID { get; set; }
        }
    }
}
