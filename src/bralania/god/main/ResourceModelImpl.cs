/*
 * Resource template read from config. GetBuyCosts scales each configured purchase cost by a
 * purchase count. The explicit interface property turns the stored quality name into the Quality
 * enum.
 */
using System.Collections.Generic;
using bralania.god.basal;

namespace bralania.god.main {
	/// <summary>
	/// 资源模型（ResourcesModelConfig的一行），物品ID即ResourcesType的值
	/// </summary>
	public class ResourceModelImpl : ResourceModel {
		public int ItemID { get; set; }
		public string Alias { get; set; }
		public string Name { get; set; }
		public string Desc { get; set; }
		public string GainPathDesc { get; set; }

		/// <summary>
		/// 品质名，如 "GREEN"
		/// </summary>
		public string Quality { get; set; }

		/// <summary>
		/// 一次购买的基础数量（不含VIP加成）
		/// </summary>
		public int BuyNum { get; set; }

		/// <summary>
		/// 购买一次的花费，别名与数量一一对应
		/// </summary>
		public List<string> BuyCostAliasList { get; set; }
		public List<int> BuyCostNumList { get; set; }

		public GodItemType ItemType {
			get { return GodItemType.RESOURCES; }
		}

		/// <summary>
		/// Enums.ToEnum parses the stored name each time this property is read.
		/// </summary>
		Quality ResourceModel.Quality {
			get { return Enums.ToEnum<Quality>(this.Quality); }
		}

		/// <summary>
		/// 购买buyNum次的花费：每项花费乘以次数
		/// </summary>
		public List<DemandResult> GetBuyCosts(int buyNum) {
			List<DemandResult> costs = new List<DemandResult>();
			// With no cost aliases the result is an empty list, not null.
			if (BuyCostAliasList != null) {
				for (int i = 0; i < BuyCostAliasList.Count; i++) {
					// Costs pair by index, alias i with number i, so BuyCostNumList needs at least
					// as many entries as BuyCostAliasList. For example, a cost of 50 gold bought 3
					// times gives 150 gold.
					costs.Add(new DemandResult(BuyCostAliasList[i], BuyCostNumList[i] * buyNum));
				}
			}
			return costs;
		}

		/// <summary>
		/// 一次购买的基础数量（配置值），VIP多购的部分不在其中，与VIP所允许的总数无关
		/// </summary>
		public int GetBaseBuyNum(int buyNum) {
			return BuyNum;
		}
	}
}
