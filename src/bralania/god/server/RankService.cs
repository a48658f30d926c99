/*
 * Client stubs for controller 1035 that query time-limited rank info and paged rank lists. Each
 * forwards its arguments with its operation ID and callback to God.Server.Send.
 */
using System;

using bralania.god.basal;
using dto;

namespace bralania.god.server
{
	public class RankService : Service
	{
		
		public RankService()
		{
		}
		
		
		
		
		public static readonly int CONTROLLER_ID = 1035;
		
		
		
		
		public static readonly int OPERATION_ID_GetLimitTimeRankInfo = 103503;
		
		///<summary>
		///查询玩家限时排行榜信息
		///</summary>
		public void GetLimitTimeRankInfo(Action<GodResponse> callback)
		{
			object[] paramList = null;
			God.Server.Send(CONTROLLER_ID, OPERATION_ID_GetLimitTimeRankInfo, paramList, callback);
		}
		
		public static readonly int OPERATION_ID_GetRanklist = 103501;
		
		///<summary>
		///查询排行榜
		///</summary>
		///<param name="typeID">_排行榜类型</param>
		///<param name="pageNum">_页数</param>
		///<param name="pageSize">_每页记录数</param>
		public void GetRanklist(int typeID, int pageNum, int pageSize, Action<GodResponse> callback)
		{
			// Sent as three ints in type, page, size order. No range check is made here, so a zero
			// or negative page reaches the server as given.
			object[] paramList = new object[]{typeID, pageNum, pageSize};
			God.Server.Send(CONTROLLER_ID, OPERATION_ID_GetRanklist, paramList, callback);
		}
		
	}
}
