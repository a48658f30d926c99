/*
 * Sends a request identified by controller, handler and request ID, with optional parameters and
 * an optional response callback.
 */
using System;
using System.Collections.Generic;

namespace bralania.god.basal
{
	public interface InnerServer
	{
	    void SendRequest(int controllerID, int handlerID, int requestID, IEnumerable<object> paramList = null, Action<GodResponse> callback = null);
	}
}
