
namespace bralania.core
{
	public interface IXEnumData
	{
		object GetValues();
		
		/// <summary>
		/// Try-style lookups: they return false when no entry matches, by id or by name.
		/// </summary>
		bool Get(int id, out XEnum xEnum);
		
		bool Get(string name, out XEnum xEnum);
	} // end of interface IXEnumData
} // end of namespace bralania.core
