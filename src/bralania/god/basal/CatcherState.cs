namespace bralania.god.basal
{
	/// <summary>
	/// NONE is 0, so an unset CatcherState reads as NONE.
	/// </summary>
	public enum CatcherState
	{
		NONE,
		CATCHING,
		CATCHED,
		CANCELED,
	} // end of enum CatcherState
} // end of namespace bralania.god.basal
