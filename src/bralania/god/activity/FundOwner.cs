/*
 * Registry of fund models and fund award models keyed by ItemID. It also holds the player's normal
 * fund (Fund) and welfare fund (WholeFund), which are set from outside. The award checks walk
 * those funds' award lists and read each award's progress, which goes back through this owner. The
 * registries must be filled before the funds are created or read.
 */
using System.Collections.Generic;

namespace bralania.god.activity
{
    /// <summary>
    /// 基金拥有者
    /// </summary>
    public class FundOwner
    {
        /// <summary>
        /// 基金模型映射
        /// </summary>
        private Dictionary<int, FundModel> fundModelMap = new Dictionary<int, FundModel>();

        /// <summary>
        /// 基金奖励模板
        /// </summary>
        private Dictionary<int, FundAwardModel> fundAwardModelMap = new Dictionary<int, FundAwardModel>();

        /// <summary>
        /// 添加基金模型
        /// </summary>
        /// <param name="model"></param>
        public void AddFundModel(FundModel model)
        {
            // The first model registered for an ItemID wins. Later models with the same ID are
            // silently ignored.
            if (false == fundModelMap.ContainsKey(model.ItemID))
            {
                fundModelMap[model.ItemID] = model;
            }
        }

        /// <summary>
        /// 增加基金奖励模板
        /// </summary>
        /// <param name="model"></param>
        public void AddFundAwardModel(FundAwardModel model)
        {
            if (false == fundAwardModelMap.ContainsKey(model.ItemID))
            {
                fundAwardModelMap[model.ItemID] = model;
            }
        }

        /// <summary>
        /// 获取基金模型
        /// </summary>
        /// <param name="itemID"></param>
        /// <returns></returns>
        public FundModel GetFundModel(int itemID)
        {
            // Throws KeyNotFoundException for an unregistered ID. FundAward and Fund reach this
            // through their Model properties.
            return fundModelMap[itemID];
        }

        /// <summary>
        /// 获取基金奖励模型
        /// </summary>
        /// <param name="itemID"></param>
        /// <returns></returns>
        public FundAwardModel GetFundAwardModel(int itemID)
        {
            return fundAwardModelMap[itemID];
        }

        /// <summary>
        /// 当前是否有奖励可领取
        /// </summary>
        /// <returns></returns>
        public bool HasAward()
        {
            // The welfare fund is checked first. If it has a claimable award, the normal fund is
            // not checked.
            return HasWelfareAward() || HasFundAward();
        }


        /// <summary>
        /// 普通基金是否有奖励可领取
        /// </summary>
        public bool HasFundAward()
        {
            // A normal fund counts only once bought. Its award is claimable when not yet gained
            // and its progress has reached its requirement, e.g. level 35 against 30.
            if (Fund != null && Fund.buyed)
            {
                foreach (FundAward award in Fund.AwardList)
                {
                    if (!award.Gained && award.CurrValue >= award.ExpectValue)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// 福利基金是否有奖励可领取
        /// </summary>
        public bool HasWelfareAward()
        {
            // No bought check here: welfare awards count as claimable whether or not the welfare
            // fund was bought.
            if (WholeFund != null)
            {
                foreach (FundAward award in WholeFund.AwardList)
                {
                    if (!award.Gained && award.CurrValue >= award.ExpectValue)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// 是否把所有的奖励领取了
        /// </summary>
        /// <returns></returns>
        public bool GainAllAward()
        {
            // With no normal fund set this returns true. Only the normal fund is checked, not the
            // welfare fund.
            if (Fund != null)
            {
                foreach (FundAward award in Fund.AwardList)
                {
                    if (!award.Gained)
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// 基金
        /// </summary>
        public Fund Fund
        {
            get;
            set;
        }

        /// <summary>
        /// 福利基金
        /// </summary>
        public Fund WholeFund
        {
            get;
            set;
        }
    }
}
