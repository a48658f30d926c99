using System.Collections.Generic;
using bralania.god.basal;

namespace bralania.god.player
{
	/// <summary>
	/// 限时超值拥有者.
	/// </summary>
	class PayPlanSuperSaleOwner
	{
		/// <summary>
		/// Add throws when the same ItemID is registered twice.
		/// </summary>
		private Dictionary<int, PayPlanSuperSaleModel> modelMap = new Dictionary<int, PayPlanSuperSaleModel>(); // modelMap:以物品ID作为键搜寻限时超值model
		/// <summary>
		/// Only the first sale in this list drives the price, model and award getters.
		/// </summary>
		private List<PayPlanSuperSale> payPlanSuperSaleList = new List<PayPlanSuperSale>(); // 限时超值sale序列(已按照提供的顺序排列!)

		/// <summary>
		/// 在序列的尾部添加新的限时超值sale
		/// </summary>
		public void AddPayPlanSuperSale(PayPlanSuperSale payPlan)	
		{
			payPlanSuperSaleList.Add(payPlan);
		}

		/// <summary>
		/// 清除限时超值sale列表
		/// </summary>
		public void ClearList()
		{
			payPlanSuperSaleList.Clear();
		}

		/// <summary>
		/// 获取第一个限时超值sale
		/// </summary>
		/// <returns>The first pay plan superSale.</returns>
		public PayPlanSuperSale GetFirstPayPlanSuperSale()
		{
			return (this.payPlanSuperSaleList.Count > 0) ? this.payPlanSuperSaleList[0] : null;
		}

		/// <summary>
		/// 获取第一个限时超值sale的物品ID
		/// </summary>
		/// <returns>The first pay plan super sale I.</returns>
		private int GetFirstPayPlanSuperSaleItemID()
		{
			// Throws NullReferenceException when the list is empty.
			return GetFirstPayPlanSuperSale().ItemID;
		}

		public void AddPayPlanSuperSaleModel(PayPlanSuperSaleModel model)
		{
			this.modelMap.Add(model.ItemID, model);
		}

		/// <summary>
		/// 获取原价
		/// </summary>
		/// <returns>The original price.</returns>
		public int GetOriginalPrice()
		{
			return GetModel().OriginalPrice;
		}

		/// <summary>
		/// 获取炫彩售价
		/// </summary>
		/// <returns>The price.</returns>
		public int GetPrice()
		{
			return GetModel().Price;
		}

		/// <summary>
		/// 取得奖品序列
		/// </summary>
		/// <returns>The award list.</returns>
		public List<Award> GetAwardList()
		{
            List<Award> awardList = new List<Award>();
			// AwardNumList and AwardDescList need at least as many entries as AwardAliasList, or
			// indexing throws.
			int count = GetModel().AwardAliasList.Count; // 奖品数量
			for (int i = 0; i < count; i++)
			{
				Award award = new Award(GetModel().AwardAliasList[i], GetModel().AwardNumList[i], GetModel().AwardDescList[i]);
				awardList.Add(award);
			}
			return awardList;
		}

		/// <summary>
		/// 获取限时超值的model
		/// </summary>
		/// <returns>The model.</returns>
		public PayPlanSuperSaleModel GetModel()
		{
            // Throws when the list is empty or the first sale's ItemID has no registered model.
            return this.modelMap[GetFirstPayPlanSuperSaleItemID()];
		}  
	}
}
