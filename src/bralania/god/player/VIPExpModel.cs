using bralania.god.basal;

namespace bralania.god.player
{
	/// <summary>
	/// VIP的exp的物品模型.
	/// </summary>
	class VIPExpModel : ItemModel
	{
		public int ItemID{ get; set; } //< 物品ID.
		
		public string Alias{ get; set; } //<物品别名  

		/// <summary>
		/// 物品类型.
		/// </summary>
		public GodItemType ItemType
		{
			get
			{
				return GodItemType.VIP_EXP;
			}
		}

		public string Name{ get; set; } // 物品名称.
		
		public string Desc{ get; set; } // 物品描述. 
	}
}
