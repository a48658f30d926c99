using System;
using System.Collections.Generic;
using bralania.god.basal;
using bralania.god.common;

namespace bralania.god.player
{
	/// <summary>
	/// 充值方案数据模型
	/// 
	/// 包括：
	/// 1一次性直购
	/// 2限时特惠
	/// 3每天领取
	/// 4命魂宝库
	/// 5玩法加持
	/// </summary>
    public class PayPlanModel
    {
        /// <summary>
        /// 充值方案ID
        /// </summary>
        public int ItemID { get; set; }

        /// <summary>
        /// 充值方案类型名
        /// </summary>
        public string TypeName { get; set; }

        /// <summary>
        /// 方案名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 炫彩钻石花费
        /// </summary>
        public int Cost { get; set; }

        /// <summary>
        /// 推荐.
        /// </summary>
        public bool Recommend { get; set; }

        /// <summary>
        /// 推荐平台
        /// </summary>
        public string Platform { get; set; }

        /// <summary>
        /// 大致包含的奖励的描述列表.
        /// </summary>
        public List<string> DescList { get; set; }

        /// <summary>
        /// 充值方案类型
        /// </summary>
        public PayPlanType Type
        {
            get
            {
                // Parsed again on every read, so TypeName must name a PayPlanType member.
                return Enums.ToEnum<PayPlanType>(this.TypeName);
            }
        }
    }
}
