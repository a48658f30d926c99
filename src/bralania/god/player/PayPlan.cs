using bralania.god.main;
using bralania.god.server;
using bralania.god.basal;
using bralania.god.common;

namespace bralania.god.player
{
    /// <summary>
    /// 充值方案.
    /// </summary>
    public class PayPlan
    {
        /// <summary>
        /// 物品ID
        /// </summary>
        public int ItemID { get; set; }

        /// <summary>
        /// 已充值次数（对于一次性直购类型，该参数表示充值次数；对于限时特惠类型，该参数表示充值剩余时间；对于每天领取类型，该参数表示领取次数）.
        /// </summary>
        public int Times { get; set; }

        /// <summary>
        /// 每天领取类型充值卡剩余领取有效期（天）.
        /// </summary>
        public int EffectDay { get; set; }
    }
}
