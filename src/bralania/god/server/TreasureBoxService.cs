/*
 * Client stubs for controller 1041 that query box info and open a box, forwarding arguments with
 * the operation ID and callback to God.Server.Send.
 */
using System;

using bralania.god.basal;
using dto;

namespace bralania.god.server
{
	public class TreasureBoxService : Service
	{
		
		public TreasureBoxService()
		{
		}
		
		
		
		
		public static readonly int CONTROLLER_ID = 1041;
		
		
		
		
		public static readonly int OPERATION_ID_GetTreasureBoxInfo = 104102;
		
		///<summary>
		///获取宝箱信息
		///</summary>
		public void GetTreasureBoxInfo(Action<GodResponse> callback = null)
		{
			object[] paramList = null;
			God.Server.Send(CONTROLLER_ID, OPERATION_ID_GetTreasureBoxInfo, paramList, callback);
		}
		
		public static readonly int OPERATION_ID_OpenBox = 104101;
		
		///<summary>
		///打开宝箱
		///</summary>
		///<param name="boxTypeID">_宝箱类型</param>
		///<param name="free">_true = 免费</param>
		public void OpenBox(int boxTypeID, bool free = false, Action<GodResponse> callback = null)
		{
			// free defaults to false and is sent as a boxed bool after boxTypeID, so a call that
			// passes only boxTypeID sends false.
			object[] paramList = new object[]{boxTypeID, free};
			God.Server.Send(CONTROLLER_ID, OPERATION_ID_OpenBox, paramList, callback);
		}
		
	}
}
