/*
 * A player's fund built from a server FundDTO. It holds the bought flag, the buyer count and one
 * FundAward per award entry, sorted by their required value. The totals add the Num of each
 * award's FirstAward. Award and fund models come from DomainUtil.FundOwner, so those models must
 * be registered before Create sorts or totals are read.
 */
using System;
using System.Collections.Generic;
using bralania.god.basal;

namespace bralania.god.activity
{
    /// <summary>
    /// 基金
    /// </summary>
    public class Fund
    {
        /// <summary>
        /// Cache for TotalDiamondNum. A value of 0 means it has not been computed yet.
        /// </summary>
        private int totalDiamondNum;

        /// <summary>
        /// 将DTO转换为Fund
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public static Fund Create(dto.FundDTO dto)
        {
            Fund fund = new Fund();
            fund.ItemID = dto.itemID;
            fund.BuyNum = dto.accNum;
            fund.buyed = dto.buy;
            fund.AwardList = new List<FundAward>();
            // Each award DTO becomes a FundAward carrying only the ID and the gained flag.
            // Everything else is read from the award model on demand.
            foreach (dto.FundAwardDTO award in dto.awardList)
            {
                FundAward item = new FundAward();
                item.ItemID = award.itemID;
                item.Gained = award.gain;
                fund.AwardList.Add(item);
            }

            //排序
            fund.AwardList.Sort(Comparor);
            return fund;
        }

        /// <summary>
        /// 基金ID
        /// </summary>
        public int ItemID
        {
            set;
            get;
        }

        /// <summary>
        /// 是否购买过
        /// </summary>
        public bool buyed
        {
            set;
            get;
        }

        /// <summary>
        /// 购买人数
        /// </summary>
        public int BuyNum
        {
            set;
            get;
        }

        /// <summary>
        /// 奖励列表
        /// </summary>
        public List<FundAward> AwardList
        {
            set;
            get;
        }

        /// <summary>
        /// 基金元宝总额
        /// </summary>
        public int TotalDiamondNum
        {
            get
            {
                // Because 0 also means not computed, a fund whose awards really sum to 0 repeats
                // the sum on every read.
                if (totalDiamondNum == 0)
                {
                    //加载一次
                    foreach (FundAward award in AwardList)
                    {
                        // For example, awards of 100, 200 and 300 give a total of 600 on the first
                        // read, and 600 is returned afterwards.
                        totalDiamondNum += award.Model.FirstAward.Num;
                    }
                }
                return totalDiamondNum;
            }
        }

        /// <summary>
        /// 已获得的奖励
        /// </summary>
        public int GainedDiamondNum
        {
            get
            {
                // Recomputed on every read. Only awards whose Gained flag is set are added.
                int ret = 0;
                foreach (FundAward award in AwardList)
                {
                    if (award.Gained)
                    {
                        ret += award.Model.FirstAward.Num;
                    }
                }
                return ret;
            }
        }

        /// <summary>
        /// 获取基金模型
        /// </summary>
        public FundModel Model
        {
            get
            {
                return DomainUtil.FundOwner.GetFundModel(ItemID);
            }
        }

        /// <summary>
        /// 基金排序
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <returns></returns>
        private static int Comparor(FundAward a, FundAward b)
        {
            // Ascending by required value. For example, level 20 sorts before level 40.
            return a.ExpectValue - b.ExpectValue;
        }

    }
}
