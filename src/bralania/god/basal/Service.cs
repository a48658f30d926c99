/*
 * Abstract AbstractElement subclass that only derived classes can construct.
 */
using bralania.core;

namespace bralania.god.basal
{
	public abstract class Service : AbstractElement
	{
		protected Service (){}
	}
}
