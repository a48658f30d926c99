
namespace bralania.core
{
	/// <summary>
	/// Base of the enum-like classes: each value carries an id and a name (IXEnumData looks them
	/// up by either).
	/// </summary>
	public abstract class XEnum
	{
		private int id;
		private string name;

		protected XEnum(int id, string name)
		{
			this.id = id;
			this.name = name;
		}

		public int ID
		{
			get { return id; }
		}

		public string Name
		{
			get { return name; }
		}
	} // end of class XEnum
} // end of namespace bralania.core
