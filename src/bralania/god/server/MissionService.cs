/*
 * Client stubs for controller 1031 that accept missions, claim mission rewards and query mission
 * packs. Each sends one int argument with its operation ID and callback through God.Server.Send.
 */
using System;

using bralania.god.basal;
using dto;

namespace bralania.god.server
{
	public class MissionService : Service
	{
		
		public MissionService()
		{
		}
		
		
		
		
		public static readonly int CONTROLLER_ID = 1031;
		
		
		
		
		public static readonly int OPERATION_ID_AccpetMission = 103102;
		
		///<summary>
		///开始任务
		///</summary>
		///<param name="missionID">_任务ID</param>
		public void AccpetMission(int missionID, Action<GodResponse> callback)
		{
			object[] paramList = new object[]{missionID};
			God.Server.Send(CONTROLLER_ID, OPERATION_ID_AccpetMission, paramList, callback);
		}
		
		/// <summary>
		/// Suffix 05 gives 1031 * 100 + 5 = 103105. The IDs in this class are not declared in
		/// numeric order.
		/// </summary>
		public static readonly int OPERATION_ID_GetMissionPack = 103105;
		
		///<summary>
		///查询任务包
		///</summary>
		///<param name="packType">_任务包类型 1:主线 2:支线 3:日常 5:节日 6:学院 7:血战 8:成就 9:血盟  10:迷城</param>
		public void GetMissionPack(int packType, Action<GodResponse> callback)
		{
			// packType is sent as given. Nothing here checks it against the listed pack types, so
			// an unlisted value reaches the server unchanged.
			object[] paramList = new object[]{packType};
			God.Server.Send(CONTROLLER_ID, OPERATION_ID_GetMissionPack, paramList, callback);
		}
		
		public static readonly int OPERATION_ID_ReceiveMissionReward = 103103;
		
		///<summary>
		///领取任务奖励
		///</summary>
		///<param name="missionID">_任务ID</param>
		public void ReceiveMissionReward(int missionID, Action<GodResponse> callback)
		{
			object[] paramList = new object[]{missionID};
			God.Server.Send(CONTROLLER_ID, OPERATION_ID_ReceiveMissionReward, paramList, callback);
		}
		
	}
}
