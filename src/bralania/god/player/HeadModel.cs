/*
 * Describes a head-portrait item whose type is fixed and whose Name is its description.
 */
using System;
using bralania.god.basal;

namespace bralania.god.player
{
	/// <summary>
	/// 头像数据模型.
	/// </summary>
	class HeadModel : ItemModel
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
				return GodItemType.HEAD_PORTRAIT;
			}
		}
		
		public string Name
		{
			get { return Desc; }
		}
		
		public string Desc{ get; set; } // 物品描述.

		public string Effect{ get; set; } // 物品效果.

		public bool HasEffect()
		{
			// Parses Effect as "true" or "false" text, in any case; it gives false for null and
			// throws FormatException for any other text.
			return Convert.ToBoolean (Effect);
		}
	}
}
