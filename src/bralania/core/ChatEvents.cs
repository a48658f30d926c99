
namespace bralania.core
{
	/// <summary>
	/// Holder of the chat events; ChatEventsEx hangs the events on its single INS.
	/// </summary>
	public class ChatEvents
	{
		private ChatEvents() { }

		public static readonly ChatEvents INS = new ChatEvents();
	} // end of class ChatEvents
} // end of namespace bralania.core
