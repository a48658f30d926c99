namespace bralania.core
{
	/// <summary>
	/// USER marks a field whose type is a user-defined class.
	/// </summary>
	public enum ProtoExFieldType
	{
		RAW,
		REPEATED,
		USER // user defined class
	} // end of enum ProtoExFieldType
} // end of namespace bralania.core
