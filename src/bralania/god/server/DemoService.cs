/*
 * Login sends the open ID and key as a List<object> to the literal controller 1001 and operation
 * 11. The two-argument overload passes a null callback.
 */
namespace bralania.god.server
{
	using System;
	using System.Collections.Generic;
	using bralania.god.basal;

	public class DemoService : bralania.god.basal.Service
	{
		public DemoService()
		{
		}
	
		public void Login(string openID, string openKey, Action<GodResponse> callback)
		{
			List<object> @params = new List<object>{openID,openKey};
			God.Server.Send(1001, 11, @params, callback);
		}

		public void Login(string openID, string openKey)
		{
			Login (openID, openKey, null);
		}
	}
}
