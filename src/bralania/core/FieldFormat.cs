namespace bralania.core
{
	public enum FieldFormat
	{
		DEFAULT,
		/// <summary>
		/// ZigZag maps small negatives to small codes: 0→0, -1→1, 1→2, -2→3. Fixed writes a
		/// constant width.
		/// </summary>
		ZigZag,
		Fixed
	} // end of enum FieldFormat
} // end of namespace bralania.core
