namespace UniLua
{
	/*
	** WARNING: if you change the order of this enumeration,
	** grep "ORDER TM" and "ORDER OP"
	*/
	internal enum TMS
	{
		TM_INDEX,
		TM_NEWINDEX,
		TM_GC,
		TM_MODE,
		TM_LEN,
		TM_EQ,  /* last tag method with `fast' access */
		/// <summary>
		/// TM_ADD to TM_UNM follow OP_ADD to OP_UNM: TM_MOD (10) is OP_MOD (17) minus 7.
		/// </summary>
		TM_ADD,
		TM_SUB,
		TM_MUL,
		TM_DIV,
		TM_MOD,
		TM_POW,
		TM_UNM,
		TM_LT,
		TM_LE,
		TM_CONCAT,
		TM_CALL,
		TM_N            /* number of elements in the enum */
	} // end of enum TMS
} // end of namespace UniLua
