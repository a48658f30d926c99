namespace bralania.god.basal
{
	/// <summary>
	/// The entries an ABInfo enumerates and looks up by Name.
	/// </summary>
	public interface AssetInfo
	{
		string Name { get; }

		int InstanceID { get; }
	}// end of interface AssetInfo
}// end of namespace bralania.god.basal
