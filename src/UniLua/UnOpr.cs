namespace UniLua
{
	public enum UnOpr
	{
		/// <summary>
		/// Same order as OP_UNM, OP_NOT, OP_LEN (19 to 21). NOUNOPR means no unary operator.
		/// </summary>
		MINUS,
		NOT,
		LEN,
		NOUNOPR
	} // end of enum UnOpr
} // end of namespace UniLua
