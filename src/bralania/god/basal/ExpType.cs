namespace bralania.god.basal
{
	/// <summary>
	/// 经验类型: 主将、武将、图腾
	/// </summary>
	public enum ExpType
	{
		LORD,
		GENERAL,
		TOTEM,
	}
}
