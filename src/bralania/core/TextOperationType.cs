
namespace bralania.core
{
	/// <summary>
	/// Operation named by the first entry of a chat text link (see TextOperationTypes).
	/// </summary>
	public enum TextOperationType
	{
		NULL,
		OPEN_VIEW
	} // end of enum TextOperationType
} // end of namespace bralania.core
