namespace bralania.god.basal
{
	/// <summary>
	/// NO_PASS is 1 and C to A rise from 2 to 4, so a higher value is a better mark.
	/// </summary>
	public enum BattleMark
	{
		NO_PASS = 1,
		C = 2,
		B = 3,
		A = 4
	}// end of enum BattleMark 
}// end of namespace bralania.god.basal
