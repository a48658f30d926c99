
namespace bralania.core
{
	/// <summary>
	/// Non-generic base, so providers of different PObject types can be held together.
	/// </summary>
	public interface BasePObjectProvider
	{
		PObject PObject { get; }
		
	} // end of interface BasePObjectProvider
} // end of namespace bralania.core
