namespace bralania.god.basal
{
	/// <summary>
	/// WHITE is 0, so an unset GodColor reads as WHITE.
	/// </summary>
	public enum GodColor
	{
		WHITE = 0,
		GREEN = 1,
		BLUE = 2,
		PURPLE = 3,
		ORANGE = 4,
		LIGHT_ORANGE = 5,
		GOLD = 6,
		YELLOW = 7,
		RED = 8,
		PINK = 9,
		BLACK = 10,
		LIGHT_GOLD = 11,
		GREY = 12,
		LIGHT_GREY = 13,
		BROWN = 14,
		DEPTH_PURPLE = 15,
		PALE_WHITE = 16,
		PALE_BLUE = 17,
		PALE_GREEN = 18

	} // end of enum GodColor
} // end of namespace bralania.god.basal
