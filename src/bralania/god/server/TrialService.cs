/*
 * Single stub for controller 1049 that sends a trial classification ID under operation 104901 to
 * God.Server.Send. The callback defaults to null, so callers may omit it.
 */
using System;

using bralania.god.basal;
using dto;

namespace bralania.god.server
{
	public class TrialService : Service
	{
		
		public TrialService()
		{
		}
		
		
		
		
		public static readonly int CONTROLLER_ID = 1049;
		
		
		
		
		public static readonly int OPERATION_ID_GetTrialClassifyInfo = 104901;
		
		///<summary>
		///获取图腾试练分类信息
		///</summary>
		///<param name="classifyID">_试炼分类</param>
		public void GetTrialClassifyInfo(int classifyID, Action<GodResponse> callback = null)
		{
			object[] paramList = new object[]{classifyID};
			God.Server.Send(CONTROLLER_ID, OPERATION_ID_GetTrialClassifyInfo, paramList, callback);
		}
		
	}
}
