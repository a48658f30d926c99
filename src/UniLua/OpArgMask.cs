namespace UniLua
{
	/// <summary>
	/// How an instruction uses its B or C operand (OpCodeMode.BMode and CMode).
	/// </summary>
	internal enum OpArgMask
	{
		OpArgN,  /* argument is not used */
		OpArgU,  /* argument is used */
		OpArgR,  /* argument is a register or a jump offset */
		OpArgK   /* argument is a constant or register/constant */
	} // end of enum OpArgMask
} // end of namespace UniLua
