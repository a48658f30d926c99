/*
 * Client stub for controller 1022: GetColosseoTeamInfo puts a player id into a one-element
 * argument array and passes it to God.Server.Send with the operation ID and the caller's callback.
 */
using System;

using bralania.god.basal;
using dto;

namespace bralania.god.server
{
	public class FormationService : Service
	{
		
		public FormationService()
		{
		}
		
		
		
		
		public static readonly int CONTROLLER_ID = 1022;
		
		
		
		
		public static readonly int OPERATION_ID_GetColosseoTeamInfo = 102208;
		
		///<summary>
		///获取玩家竞技场的阵容信息
		///</summary>
		///<param name="id">_玩家id</param>
		public void GetColosseoTeamInfo(long id, Action<GodResponse> callback)
		{
			object[] paramList = new object[]{id};
			God.Server.Send(CONTROLLER_ID, OPERATION_ID_GetColosseoTeamInfo, paramList, callback);
		}
		
	}
}
