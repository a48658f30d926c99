using System.Collections.Generic;

namespace bralania.god.basal
{
	/// <summary>
	/// Desc here hides ItemModel.Desc with the same signature, so an implicit implementation
	/// answers both. GetBaseBuyNum excludes the VIP bonus, so the total a buyer may buy is this
	/// base plus the VIP extra.
	/// </summary>
	public interface ResourceModel : ItemModel
	{
	    /// <summary>
	    /// 描述
	    /// </summary>
	    string Desc { get; }
	    
	    /// <summary>
	    /// 获取物品途径描述
	    /// </summary>
	    string GainPathDesc { get; }
        /// <summary>
        /// 品质
        /// </summary>
        Quality Quality { get; }

        /// <summary>
        /// 依据所购数量,取得所需要价格
        /// </summary>
        /// <param name="buyNum">准备购买的数量</param>
        /// <returns>所需价格列表</returns>
        List<DemandResult> GetBuyCosts(int buyNum);

        /// <summary>
        /// 获取基础可购数量（不含VIP加成的部分，实际总能购数量要加上VIP多购数量）
        /// </summary>
        /// <param name="buyNum">购买者的VIP等级所允许总能购数量</param>
        /// <returns></returns>
	    int GetBaseBuyNum(int buyNum);
	}
}
