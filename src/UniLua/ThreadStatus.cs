namespace UniLua
{
	public enum ThreadStatus
	{
		/// <summary>
		/// Not a Lua API status; being negative, it never equals a standard one.
		/// </summary>
		LUA_RESUME_ERROR = -1,
		LUA_OK = 0,
		LUA_YIELD = 1,
		LUA_ERRRUN = 2,
		LUA_ERRSYNTAX = 3,
		LUA_ERRMEM = 4,
		LUA_ERRGCMM = 5,
		LUA_ERRERR = 6,
		LUA_ERRFILE = 7
	} // end of enum ThreadStatus
} // end of namespace UniLua
