namespace bralania.god.activity
{
	/// <summary>
	/// WHOLE gets 2 implicitly. The value 0 names no member.
	/// </summary>
	public enum FundType
	{
		NORMAL = 1,
		WHOLE
	} // end of enum FundType
} // end of namespace bralania.god.activity
