namespace UniLua
{
	public delegate T OptFuncDelegate<T>(int n);

	/// <summary>
	/// ud is passed by ref, so the callee changes the caller's own value, struct or not.
	/// </summary>
	internal delegate void PFuncDelegate<T>(ref T ud);
} // end of namespace UniLua
