namespace bralania.god.basal
{
	/// <summary>
	/// Starts at 1, so 0 names no demand type.
	/// </summary>
	public enum GodDemandType
	{
		COST_DEMAND = 1,
		RECV_DEMAND = 2,
	} // end of enum GodDemandType
} // end of namespace bralania.god.basal
