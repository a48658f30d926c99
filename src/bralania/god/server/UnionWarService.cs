using System;

using bralania.god.basal;

namespace bralania.god.server
{
	/// <summary>
	/// Union war service: enter the war, camp and castle info, castle repair. The controller and
	/// operation IDs are not in the tree: the controller is 1092, the prefix of the union war DTO
	/// contracts (10921100-10921700), and the operations are numbered 1092 * 100 + n in the order
	/// below (109201 EnterUnionWar ... 109204 RepairCastle).
	/// </summary>
	public class UnionWarService : Service
	{
		
		public UnionWarService()
		{
		}
		
		public static readonly int CONTROLLER_ID = 1092;
		
		public static readonly int OPERATION_ID_EnterUnionWar = 109201;
		
		///<summary>
		///进入公会城堡战
		///</summary>
		public void EnterUnionWar(Action<GodResponse> callback = null)
		{
			object[] paramList = null;
			God.Server.Send(CONTROLLER_ID, OPERATION_ID_EnterUnionWar, paramList, callback);
		}
		
		public static readonly int OPERATION_ID_GetUnionWarCampInfo = 109202;
		
		///<summary>
		///查询一方阵营信息
		///</summary>
		///<param name="warID">_城堡战id</param>
		///<param name="unionID">_公会id</param>
		public void GetUnionWarCampInfo(long warID, long unionID, Action<GodResponse> callback = null)
		{
			object[] paramList = new object[]{warID, unionID};
			God.Server.Send(CONTROLLER_ID, OPERATION_ID_GetUnionWarCampInfo, paramList, callback);
		}
		
		public static readonly int OPERATION_ID_GetUnionCastleInfo = 109203;
		
		///<summary>
		///查询城堡信息
		///</summary>
		///<param name="warID">_城堡战id</param>
		///<param name="unionID">_公会id</param>
		///<param name="castleIndex">_城堡序号</param>
		public void GetUnionCastleInfo(long warID, long unionID, int castleIndex, Action<GodResponse> callback = null)
		{
			object[] paramList = new object[]{warID, unionID, castleIndex};
			God.Server.Send(CONTROLLER_ID, OPERATION_ID_GetUnionCastleInfo, paramList, callback);
		}
		
		public static readonly int OPERATION_ID_RepairCastle = 109204;
		
		///<summary>
		///修复城堡
		///</summary>
		///<param name="warID">_城堡战id</param>
		///<param name="unionID">_公会id</param>
		///<param name="castleIndex">_城堡序号</param>
		///<param name="levelsID">_城堡关卡id</param>
		public void RepairCastle(long warID, long unionID, int castleIndex, long levelsID, Action<GodResponse> callback = null)
		{
			object[] paramList = new object[]{warID, unionID, castleIndex, levelsID};
			God.Server.Send(CONTROLLER_ID, OPERATION_ID_RepairCastle, paramList, callback);
		}
		
	}
}
