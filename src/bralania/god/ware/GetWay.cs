/*
 * WareGetWays gives each acquisition route a display text through the GetDesc extension. GetWay
 * describes one route: its type and its Value string. For chip composition and composed wares, the
 * chip count, the amount to buy, the purchase prompt and the goods models are computed live from
 * the global goods and model owners on each access.
 */
namespace bralania.god.ware
{
	using System.Collections.Generic;
	using bralania.god.domain;
	using dto;
	using bralania.god.fighter;
	using bralania.god.package;
	using bralania.god.basal;
    using bralania.god.common;

	/// <summary>
	/// 神器获取方式
	/// </summary>
    public static class WareGetWays
    {
        /// <summary>
        /// Only CHIP, EXPEDITION and EXCHANGE have entries, so GetDesc on any other value throws
        /// KeyNotFoundException. The EXPEDITION text is returned with its {0} placeholder unfilled.
        /// </summary>
        static Dictionary<WareGetWay, ED1<string>> wareGetWaysDescMap=new Dictionary<WareGetWay, ED1<string>>(){
            {WareGetWay.CHIP,ED1<string>.N("碎片合成")},
            {WareGetWay.EXPEDITION,ED1<string>.N("{0}积分兑换")},
            {WareGetWay.EXCHANGE,ED1<string>.N("优惠兑换")}
        };

        public static string GetDesc(this WareGetWay self)
        {
            return wareGetWaysDescMap[self].V1;
        }
    }

    /// <summary>
    /// 获取神器方式
    /// </summary>
    public class GetWay
    {
        /// <summary>
        /// 神器获得方式类型
        /// </summary>
        public WareGetWay WareGetWay { get; set; }

        /// <summary>
        /// 用于潜索增加消费描述，value为数字字符串类型或者是bool类型
        /// </summary>
        public string Value { get; set; }

        #region used for compose ware chip

        /// <summary>
        /// 拥有神器碎片数量
        /// </summary>
        public int ChipNum
        {
            // Read live from the goods owner; the int item ID is widened to long for the lookup.
            get { return DomainUtil.GoodsOwner.GetGoodsNum((long)ChipGoodsItemID); }
        }

        /// <summary>
        /// 需要购买数量
        /// </summary>
        public int BuyNum
        {
            // Value is parsed as the required chip count: e.g. Value "30" with 12 held gives 18,
            // and the result turns negative when more are held than required. A non-numeric Value
            // makes Convert.ToInt32 throw FormatException.
            get { return System.Convert.ToInt32(Value) - ChipNum; }
        }

        public string BuyDesc
        {
            get
            {
                // The format slots are total cost, resource description, quantity to buy and chip
                // name.
                var desc = "是否花费{0}{1}购买{2}个{3}，确认后购买碎片";
                if (ChipModel.GetFirstBuyCostDemandRes() != null)
                {
                    // Total cost is the per-unit expected value times BuyNum, e.g. 20 × 18 = 360.
                    // With no cost demand the prompt is an empty string.
                    int cost = ChipModel.GetFirstBuyCostDemandRes().GetExpectValue() * BuyNum;
                    string costRes = ChipModel.GetFirstBuyCostDemandRes().GetResourceDesc();
                    return string.Format(desc, cost, costRes, BuyNum, ChipModel.Name);
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// 对应的碎片模型
        /// </summary>
        GoodsModel ChipModel
        {
            // Looked up on every access from ChipGoodsItemID.
            get { return DomainUtil.ItemModelOwner.GetModel<GoodsModel>(ChipGoodsItemID); }
        }

        /// <summary>
        /// 对应碎片的模型ID
        /// </summary>
        public int ChipGoodsItemID { get; set; }

        #endregion

        #region used for compose ware

        /// <summary>
        /// 用于在神器背包中获取神器模型（神器合成使用碎片ID即可获取神器）
        /// </summary>
        public int CompositedGoodsItemID { get; set; }

        /// <summary>
        /// 用于在神器背包中获取神器模型
        /// </summary>
        public GoodsModel CompositedGoodsModel
        {
            // Resolved on every access from CompositedGoodsItemID.
            get { return DomainUtil.ItemModelOwner.GetModel<GoodsModel>(CompositedGoodsItemID); }
        }

        #endregion


    }


}
