/*
 * Client stubs for controller 1059 that query totem-secret info and clear the challenge lineup.
 * Both send a null argument list with their operation ID and callback to God.Server.Send.
 */
using System;

using bralania.god.basal;
using dto;

namespace bralania.god.server
{
	public class TotemSecretService : Service
	{
		
		public TotemSecretService()
		{
		}
		
		
		
		
		public static readonly int CONTROLLER_ID = 1059;
		
		
		
		
		public static readonly int OPERATION_ID_ClearChallangeSpace = 105906;
		
		///<summary>
		///清空上阵的图腾之谜阵法
		///</summary>
		public void ClearChallangeSpace(Action<GodResponse> callback)
		{
			object[] paramList = null;
			God.Server.Send(CONTROLLER_ID, OPERATION_ID_ClearChallangeSpace, paramList, callback);
		}
		
		public static readonly int OPERATION_ID_GetTotemSecretInfo = 105901;
		
		///<summary>
		///查询图腾之谜信息
		///</summary>
		public void GetTotemSecretInfo(Action<GodResponse> callback = null)
		{
			// Only this method lets callers omit the callback; ClearChallangeSpace gives its
			// callback no default.
			object[] paramList = null;
			God.Server.Send(CONTROLLER_ID, OPERATION_ID_GetTotemSecretInfo, paramList, callback);
		}
		
	}
}
