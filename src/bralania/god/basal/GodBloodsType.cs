namespace bralania.god.basal
{
	/// <summary>
	/// No access modifier, so internal. Values run from YELLOW (1) to RED (5), the reverse of the
	/// listed order.
	/// </summary>
	enum GodBloodsType
	{
		RED = 5,
		PURPLE = 4,
		GREEN = 3,
		BLUE = 2,
		YELLOW = 1,
	} // end of enum GodBloodsType
} // end of namespace bralania.god.basal
