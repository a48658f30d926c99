using bralania.core;

namespace bralania.god.basal {
	/// <summary>
	/// Event handler class
	/// </summary>
	public abstract class GodEventHandler : AbstractElement {
		/// <summary>
		/// Base type for event-handler elements; it adds no members of its own.
		/// </summary>
		protected GodEventHandler() { }
	}

}//end of namespace bralania.god.basal
