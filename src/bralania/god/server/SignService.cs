/*
 * Client stubs for controller 1076 that query sign-in records and claim normal and opening-period
 * sign rewards. Each forwards one int with its operation ID and callback to God.Server.Send, and
 * every callback defaults to null.
 */
using System;

using bralania.god.basal;
using dto;

namespace bralania.god.server
{
	public class SignService : Service
	{
		
		public SignService()
		{
		}
		
		
		
		
		public static readonly int CONTROLLER_ID = 1076;
		
		
		
		
		public static readonly int OPERATION_ID_GetOpenServiceSignReward = 107603;
		
		///<summary>
		///领取开服签到奖励
		///</summary>
		///<param name="signRewardItemID">_签到奖励项编号</param>
		public void GetOpenServiceSignReward(int signRewardItemID, Action<GodResponse> callback = null)
		{
			// GetOpenServiceSignReward and GetSignReward send the same one-int layout; only
			// operation 107603 versus 107602 tells the two apart.
			object[] paramList = new object[]{signRewardItemID};
			God.Server.Send(CONTROLLER_ID, OPERATION_ID_GetOpenServiceSignReward, paramList, callback);
		}
		
		public static readonly int OPERATION_ID_GetSignRecord = 107601;
		
		///<summary>
		///查询签到记录
		///</summary>
		///<param name="typeID">_签到类型</param>
		public void GetSignRecord(int typeID, Action<GodResponse> callback = null)
		{
			// typeID is passed through as given; nothing here checks it against known sign types.
			object[] paramList = new object[]{typeID};
			God.Server.Send(CONTROLLER_ID, OPERATION_ID_GetSignRecord, paramList, callback);
		}
		
		public static readonly int OPERATION_ID_GetSignReward = 107602;
		
		///<summary>
		///领取签到奖励
		///</summary>
		///<param name="signRewardItemID">_签到奖励项编号</param>
		public void GetSignReward(int signRewardItemID, Action<GodResponse> callback = null)
		{
			object[] paramList = new object[]{signRewardItemID};
			God.Server.Send(CONTROLLER_ID, OPERATION_ID_GetSignReward, paramList, callback);
		}
		
	}
}
