/*
 * Describes an experience item whose ItemType is fixed to EXP. GetExpType parses the Type string
 * into ExpType with Enums.ToEnum on every call.
 */
namespace bralania.god.basal
{
	/// <summary>
	/// 经验的物品模型(ExpModelConfig). Type names the ExpType.
	/// </summary>
	public class ExpModel : ItemModel
	{
		public int ItemID { get; set; }

		public string Alias { get; set; }

		public GodItemType ItemType
		{
			get { return GodItemType.EXP; }
		}

		public string Name { get; set; }

		public string Desc { get; set; }

		public string Type { get; set; }

		public ExpType GetExpType()
		{
			return Enums.ToEnum<ExpType>(Type);
		}
	}
}
