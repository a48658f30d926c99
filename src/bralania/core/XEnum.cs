
namespace bralania.core
{
	/// <summary>
	/// Base of the enum-like classes that IXEnumData looks up by id or by name.
	/// </summary>
	public abstract class XEnum
	{
	} // end of class XEnum
} // end of namespace bralania.core
