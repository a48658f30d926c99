/*
 * Configured data for one fund award. It holds the required value, the fund type as a string, and
 * the rewards as two parallel lists of aliases and counts. AwardList pairs those lists into Award
 * objects once and caches them. FirstAward returns the first of them, which Fund adds up as the
 * fund's total.
 */
using System;
using System.Collections.Generic;
using bralania.god.basal;

namespace bralania.god.activity
{
    /// <summary>
    /// 基金奖励模型
    /// </summary>
    public class FundAwardModel
    {
        /// <summary>
        /// Built on first use of AwardList and kept afterwards. Later changes to the alias or count
        /// lists are not reflected.
        /// </summary>
        private List<Award> awardList;

        /// <summary>
        /// 基金ID
        /// </summary>
        public int ItemID
        {
            set;
            get;
        }

        /// <summary>
        /// 等级限制|提升人数
        /// </summary>
        public int LimitNum
        {
            set;
            get;
        }

        /// <summary>
        /// 基金类型
        /// </summary>
        public string FundType
        {
            set;
            get;
        }

        /// <summary>
        /// 获得的物品标识
        /// </summary>
        public List<string> AwardsAlias
        {
            set;
            get;
        }

        /// <summary>
        /// 获得的物品数量
        /// </summary>
        public List<int> AwardsNum
        {
            set;
            get;
        }

        /// <summary>
        /// 基金类型
        /// </summary>
        public FundType Type
        {
            get
            {
                // Parses the string again on every read.
                return Enums.ToEnum<FundType>(FundType);
            }
        }

        /// <summary>
        /// 获取奖励
        /// </summary>
        public List<Award> AwardList
        {
            get
            {
                if (null == awardList)
                {
                    awardList = new List<Award>();
                    // Alias and count are paired by index. For example, the second alias gets the
                    // second count. AwardsNum needs at least as many entries as AwardsAlias.
                    for (int i = 0; i < AwardsAlias.Count; i++)
                    {
                        awardList.Add(new Award(AwardsAlias[i], AwardsNum[i]));
                    }
                }
                return awardList;
            }
        }

        /// <summary>
        /// 元宝
        /// </summary>
        /// <returns></returns>
        public Award FirstAward
        {
            get
            {
                // An empty award list gives null instead of throwing.
                if (AwardList.Count > 0)
                {
                    return AwardList[0];
                }
                else
                {
                    return null;
                }
            }
        }
    }
}
