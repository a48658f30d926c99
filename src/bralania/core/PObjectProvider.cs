
namespace bralania.core
{
	public interface PObjectProvider<T> : BasePObjectProvider where T : PObject
	{
		/// <summary>
		/// `new` hides the base PObject property with one typed as T.
		/// </summary>
		new T PObject { get; }

	} // end of interface PObjectProvider
} // end of namespace bralania.core
