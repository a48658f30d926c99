namespace bralania.core
{
	/// <summary>
	/// Same numbers as ProtoExWireType. Values 3 and 4, the group markers, have no member.
	/// </summary>
	public enum ProtoWireType
	{
		VARINT = 0,
		FIXED64 = 1,
		LENGTH_DELIMITED = 2,
		FIXED32 = 5
	} // end of enum ProtoWireType
} // end of namespace bralania.core
