namespace bralania.god.basal
{
	/// <summary>
	/// OUTPUT gets 3 implicitly. default(FightAdept), which is 0, names no member.
	/// </summary>
	public enum FightAdept
	{
		SHIELDS = 1,
		AID = 2,
		OUTPUT,
	} // end of enum FightAdept
} // end of namespace bralania.god.basal
