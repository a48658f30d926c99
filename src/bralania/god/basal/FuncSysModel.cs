namespace bralania.god.basal
{
	/// <summary>
	/// 功能项的物品模型(FuncSysModelConfig). FuncSys names the GodFuncSys; OpenLevel is the
	/// player level that opens it.
	/// </summary>
	public class FuncSysModel : ItemModel
	{
		public int ItemID { get; set; }

		public string Alias { get; set; }

		public GodItemType ItemType
		{
			get { return GodItemType.FUNC_SYS; }
		}

		public string Name { get; set; }

		public string Desc { get; set; }

		public string FuncSys { get; set; }

		public int OpenLevel { get; set; }

		public GodFuncSys GetGodFuncSys()
		{
			return Enums.ToEnum<GodFuncSys>(FuncSys);
		}
	}
}
