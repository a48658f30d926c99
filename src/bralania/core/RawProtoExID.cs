namespace bralania.core
{
	/// <summary>
	/// Ids start at 1, so default(RawProtoExID), which is 0, names no member.
	/// </summary>
	public enum RawProtoExID
	{
		CHAR = 1,
		SHORT = 2,
		BYTE = 3,
		INT = 4,
		LONG = 5,
		FLOAT = 6,
		DOUBLE = 7,
		BOOLEAN = 8,
		STRING = 9,
		BYTES = 10,
		MAP = 11,
		REPEATED = 12,
	} // end of enum RawProtoExID
} // end of namespace bralania.core
