namespace bralania.god.basal
{
	/// <summary>
	/// FEMALE is 0, so default(Gender) is FEMALE.
	/// </summary>
	public enum Gender
	{
		MALE = 1,
		FEMALE = 0
	} // end of enum Gender
} // end of namespace bralania.god.basal
