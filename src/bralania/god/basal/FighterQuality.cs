namespace bralania.god.basal
{
	/// <summary>
	/// Values rise by one from WHITE (1) to GOLD (15). Each colour's suffixed steps follow it
	/// directly, as in PURPLE 7 through PURPLE_3 10.
	/// </summary>
	public enum FighterQuality
	{
		WHITE = 1,
		GREEN = 2,
		GREEN_1 = 3,
		BLUE = 4,
		BLUE_1 = 5,
		BLUE_2 = 6,
		PURPLE = 7,
		PURPLE_1 = 8,
		PURPLE_2 = 9,
		PURPLE_3 = 10,
		ORANGE = 11,
		ORANGE_1 = 12,
		ORANGE_2 = 13,
		ORANGE_3 = 14,
		GOLD = 15
	} // end of enum FighterQuality
} // end of namespace bralania.god.basal
