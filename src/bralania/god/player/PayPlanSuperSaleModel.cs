/*
 * Extends the pay-plan model with a super-sale offer's alias, description, current and original
 * price, and its awards as three parallel lists. An award is built by taking the same index from
 * the alias, number and description lists, so the three must have the same length and order.
 */
using System.Collections.Generic;
using bralania.god.basal;

namespace bralania.god.player
{
    class PayPlanSuperSaleModel : PayPlanModel
    {
        // 别称
        public string Alias
        {
            get;
            set;
        }

        // 描述
        public string Desc
        {
            get;
            set;
        }

        // 炫彩价格
        public int Price
        {
            get;
            set;
        }

        // 炫彩原价
        public int OriginalPrice
        {
            get;
            set;
        }

        // 奖品别名序列
        public List<string> AwardAliasList
        {
            get;
            set;
        }

        // 奖品数量序列
        public List<int> AwardNumList
        {
            get;
            set;
        }

        // 奖品描述序列
        public List<string> AwardDescList
        {
            get;
            set;
        }
    }
}
