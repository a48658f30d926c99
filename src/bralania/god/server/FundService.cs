/*
 * Client stubs for controller 1090 that turn fund requests into God.Server.Send calls. Each method
 * builds its argument array and passes it with its operation ID and the caller's callback. No
 * state is shared between calls.
 */
using System;

using bralania.god.basal;
using dto;

namespace bralania.god.server
{
	public class FundService : Service
	{
		
		public FundService()
		{
		}
		
		
		
		
		public static readonly int CONTROLLER_ID = 1090;
		
		
		
		
		/// <summary>
		/// Each ID here is CONTROLLER_ID * 100 plus a suffix, for example 1090 * 100 + 2 = 109002.
		/// </summary>
		public static readonly int OPERATION_ID_Buy = 109002;
		
		///<summary>
		///把玩家设置为基金用户 
		///</summary>
		public void Buy(Action<GodResponse> callback)
		{
			// The operation takes no arguments, so null is passed rather than an empty array.
			object[] paramList = null;
			God.Server.Send(CONTROLLER_ID, OPERATION_ID_Buy, paramList, callback);
		}
		
		public static readonly int OPERATION_ID_GainAward = 109003;
		
		///<summary>
		///玩家基金奖励
		///</summary>
		///<param name="fundTypeID">_基金ID</param>
		///<param name="awardID">_物品ID</param>
		public void GainAward(int fundTypeID, long awardID, Action<GodResponse> callback)
		{
			object[] paramList = new object[]{fundTypeID, awardID};
			God.Server.Send(CONTROLLER_ID, OPERATION_ID_GainAward, paramList, callback);
		}
		
		public static readonly int OPERATION_ID_GetFundInfo = 109001;
		
		///<summary>
		///获取玩家基金
		///</summary>
		public void GetFundInfo(Action<GodResponse> callback)
		{
			object[] paramList = null;
			God.Server.Send(CONTROLLER_ID, OPERATION_ID_GetFundInfo, paramList, callback);
		}
		
	}
}
