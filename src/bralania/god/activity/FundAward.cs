/*
 * One award entry of a fund, identified by ItemID, with a gained flag. Its model from
 * DomainUtil.FundOwner gives the type and the required value. The type decides whether progress is
 * the player's level or the welfare fund's buyer count. CanGain compares that progress with the
 * required value.
 */
using System;
using bralania.god.basal;

namespace bralania.god.activity
{
    /// <summary>
    /// 基金获得的奖励
    /// </summary>
    public class FundAward
    {
        /// <summary>
        /// 基金ID
        /// </summary>
        public int ItemID
        {
            set;
            get;
        }

        /// <summary>
        /// 是否获得
        /// </summary>
        public bool Gained
        {
            set;
            get;
        }

        /// <summary>
        /// 信息描述
        /// </summary>
        public string InfoDesc
        {
            get
            {
                // NORMAL funds describe a level requirement. Every other type is described as a
                // buyer count.
                if (Model.Type == FundType.NORMAL)
                {
                    return "等级达到" + ExpectValue + "级";
                }
                else
                {
                    return "购买人数达到" + ExpectValue + "人";
                }
            }
        }

        /// <summary>
        /// 当前值(普通基金-人物等级,福利基金-福利基金购买人数)
        /// </summary>
        public int CurrValue
        {
            get
            {
                if (Model.Type == FundType.NORMAL)
                {
                    // For NORMAL funds, progress is the player's level. For other types it is the
                    // buyer count of DomainUtil.FundOwner.WholeFund, whichever fund this award
                    // belongs to.
                    return DomainUtil.Player.Level;
                }
                else
                {
                    return DomainUtil.FundOwner.WholeFund.BuyNum;
                }
            }
        }

        /// <summary>
        /// 期望值(人物等级|福利基金购买数)
        /// </summary>
        public int ExpectValue
        {
            get
            {
                return Model.LimitNum;
            }
        }

        /// <summary>
        /// 当前是否可获取
        /// </summary>
        /// <returns></returns>
        public bool CanGain()
        {
            // Inclusive: at level 30 an award that needs 30 can be gained. The Gained flag is not
            // checked here.
            return CurrValue >= ExpectValue;
        }

        /// <summary>
        /// 获取基金奖励对象
        /// </summary>
        public FundAwardModel Model
        {
            get
            {
                // Looked up again on every access. It throws if no award model with this ItemID
                // was registered.
                return DomainUtil.FundOwner.GetFundAwardModel(ItemID);
            }
        }
    }
}
