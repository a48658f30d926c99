/*
 * Single stub for controller 1069 that sends operation 106901 with a null argument list. The
 * callback defaults to null, so callers may omit it, and Send then receives null.
 */
using System;

using bralania.god.basal;
using dto;

namespace bralania.god.server
{
	public class HandBookService : Service
	{
		
		public HandBookService()
		{
		}
		
		
		
		
		public static readonly int CONTROLLER_ID = 1069;
		
		
		
		
		public static readonly int OPERATION_ID_GetHandBookInfO = 106901;
		
		///<summary>
		///查询玩家图鉴激活信息
		///</summary>
		public void GetHandBookInfO(Action<GodResponse> callback = null)
		{
			object[] paramList = null;
			God.Server.Send(CONTROLLER_ID, OPERATION_ID_GetHandBookInfO, paramList, callback);
		}
		
	}
}
