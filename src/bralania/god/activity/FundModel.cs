/*
 * Configured data for one fund: its ID, a VIP limit and the purchase cost. The cost is given as
 * parallel lists of aliases and counts. BuyCost pairs them into DemandResult objects once and
 * caches them. FirstResCost gives the first entry, or null.
 */
using System.Collections.Generic;
using bralania.god.basal;

namespace bralania.god.activity
{
    /// <summary>
    /// 基金信息模型
    /// </summary>
    public class FundModel
    {
        /// <summary>
        /// Filled on first use of BuyCost and reused afterwards.
        /// </summary>
        List<DemandResult> buyCosts;

        /// <summary>
        /// 基金ID
        /// </summary>
        public int ItemID
        {
            set;
            get;
        }

        /// <summary>
        /// VIP等级限制
        /// </summary>
        public int VIPLimit
        {
            set;
            get;
        }

        /// <summary>
        /// 购买需要的键值
        /// </summary>
        public List<string> BuyCostsAlias
        {
            set;
            get;
        }

        /// <summary>
        /// 数量
        /// </summary>
        public List<int> BuyCostsNum
        {
            set;
            get;
        }

        /// <summary>
        /// 购买基金消耗(这个根据购买的基金类型获取)
        /// </summary>
        public List<DemandResult> BuyCost
        {
            get
            {
                if (null == buyCosts)
                {
                    buyCosts = new List<DemandResult>();
                    // Entries are paired by index, so BuyCostsNum needs at least as many items as
                    // BuyCostsAlias.
                    for (int i = 0; i < BuyCostsAlias.Count; i++)
                    {
                        buyCosts.Add(new DemandResult(BuyCostsAlias[i], BuyCostsNum[i]));
                    }
                }
                return buyCosts;
            }
        }

        /// <summary>
        /// 第一个需要消耗
        /// </summary>
        public DemandResult FirstResCost
        {
            get
            {
                // With no cost entries this returns null, not an exception.
                if (BuyCost.Count > 0)
                {
                    return BuyCost[0];
                }
                else
                {
                    return null;
                }
            }
        }
    }
}
