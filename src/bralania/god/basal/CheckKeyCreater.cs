namespace bralania.god.basal
{
	/// <summary>
	/// Builds the check key string for one GodRequest.
	/// </summary>
	public interface CheckKeyCreater
	{
		string Create(GodRequest request);

	} // end of interface CheckKeyCreater
} // end of namespace bralania.god.basal
