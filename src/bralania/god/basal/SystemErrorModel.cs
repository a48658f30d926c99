namespace bralania.god.basal
{
	/// <summary>
	/// 系统错误提示(SystemErrorModelConfig): ItemID is the server's result code, Desc the text
	/// shown for it. It belongs to no item type.
	/// </summary>
	public class SystemErrorModel : ItemModel
	{
		public int ItemID { get; set; }

		public string Alias { get; set; }

		public GodItemType ItemType
		{
			get { return GodItemType.NULL; }
		}

		public string Name { get; set; }

		public string Desc { get; set; }
	}
}
