namespace bralania.core
{
	/// <summary>
	/// Protobuf wire types. The type fills a key's low three bits: field 2 as LENGTH_DELIMITED
	/// gives (2 &lt;&lt; 3) | 2 = 18.
	/// </summary>
	public enum ProtoExWireType
	{
		VARINT           = 0,
		FIXED64          = 1,
		LENGTH_DELIMITED = 2,
		FIXED32          = 5
	} // end of enum ProtoExWireType
} // end of namespace bralania.core
