namespace bralania.god.basal
{
	/// <summary>
	/// Starts at 1, so 0 names no fighter type.
	/// </summary>
	public enum FighterType
	{
		LORD = 1,
		GENERAL = 2,
		TOTEM = 3,
		MONSTER = 4
	} // end of enum FighterType
} // end of namespace bralania.god.basal
