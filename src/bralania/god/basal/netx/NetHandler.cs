/*
 * Base for the steps a client chains on inbound and outbound traffic.
 */
namespace bralania.god.basal.netx {
	public abstract class NetHandler {
		public abstract bool OnMessage(NetClient client,NetStreamType sType,ref object message,ref bool error);
		public virtual void Reset() {
		}
	}
}
