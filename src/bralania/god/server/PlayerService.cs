/*
 * Client stubs for controller 1001 covering character creation, game load, renaming, avatar
 * change, reminders, guide progress and gift cards. Every method builds an argument array in
 * parameter order, or passes null when it has no arguments. It hands that array to God.Server.Send
 * with its own operation ID and the caller's callback. No state is kept between calls, so nothing
 * here enforces any call order the server may need.
 */
using System;

using bralania.god.basal;
using dto;

namespace bralania.god.server
{
	public class PlayerService : Service
	{
		
		public PlayerService()
		{
		}
		
		
		
		
		public static readonly int CONTROLLER_ID = 1001;
		
		
		
		
		/// <summary>
		/// IDs are CONTROLLER_ID * 100 plus a suffix, for example 1001 * 100 + 4 = 100104. The
		/// suffixes 01 to 09 are spread over the class out of numeric order.
		/// </summary>
		public static readonly int OPERATION_ID_ChangeHead = 100104;
		
		///<summary>
		///更换头像
		///</summary>
		///<param name="headID">新头像ID</param>
		public void ChangeHead(int headID, Action<GodResponse> callback)
		{
			object[] paramList = new object[]{headID};
			God.Server.Send(CONTROLLER_ID, OPERATION_ID_ChangeHead, paramList, callback);
		}
		
		public static readonly int OPERATION_ID_CheckRemind = 100105;
		
		///<summary>
		///玩家提醒
		///</summary>
		public void CheckRemind(Action<GodResponse> callback)
		{
			object[] paramList = null;
			God.Server.Send(CONTROLLER_ID, OPERATION_ID_CheckRemind, paramList, callback);
		}
		
		public static readonly int OPERATION_ID_CreatePlayer = 100101;
		
		///<summary>
		///创建角色
		///</summary>
		///<param name="playerName">_角色名称</param>
		///<param name="gender">_角色性别</param>
		public void CreatePlayer(string playerName, string gender, Action<GodResponse> callback)
		{
			// gender is a string rather than an int, so it is boxed as a string; the server
			// receives playerName first, then gender.
			object[] paramList = new object[]{playerName, gender};
			God.Server.Send(CONTROLLER_ID, OPERATION_ID_CreatePlayer, paramList, callback);
		}
		
		public static readonly int OPERATION_ID_GetRenameCost = 100107;
		
		///<summary>
		///查询改名花费
		///</summary>
		public void GetRenameCost(Action<GodResponse> callback)
		{
			object[] paramList = null;
			God.Server.Send(CONTROLLER_ID, OPERATION_ID_GetRenameCost, paramList, callback);
		}
		
		public static readonly int OPERATION_ID_LoadGame = 100102;
		
		///<summary>
		///进入游戏
		///</summary>
		public void LoadGame(Action<GodResponse> callback)
		{
			object[] paramList = null;
			God.Server.Send(CONTROLLER_ID, OPERATION_ID_LoadGame, paramList, callback);
		}
		
		public static readonly int OPERATION_ID_LoadMod = 100106;
		
		///<summary>
		///查询日常模块
		///</summary>
		public void LoadMod(Action<GodResponse> callback)
		{
			object[] paramList = null;
			God.Server.Send(CONTROLLER_ID, OPERATION_ID_LoadMod, paramList, callback);
		}
		
		public static readonly int OPERATION_ID_Rename = 100103;
		
		///<summary>
		///修改角色名
		///</summary>
		///<param name="playerName">_角色名称</param>
		public void Rename(string playerName, Action<GodResponse> callback)
		{
			// Uses the same one-string layout as UseGifCard; only operation 100103 versus 100108
			// tells them apart.
			object[] paramList = new object[]{playerName};
			God.Server.Send(CONTROLLER_ID, OPERATION_ID_Rename, paramList, callback);
		}
		
		public static readonly int OPERATION_ID_UpdateGuideStep = 100109;
		
		///<summary>
		///第一次进游戏更新引导步骤
		///</summary>
		///<param name="guideStep">_玩家引导步骤</param>
		public void UpdateGuideStep(int guideStep, Action<GodResponse> callback)
		{
			object[] paramList = new object[]{guideStep};
			God.Server.Send(CONTROLLER_ID, OPERATION_ID_UpdateGuideStep, paramList, callback);
		}
		
		public static readonly int OPERATION_ID_UseGifCard = 100108;
		
		///<summary>
		///玩家使用礼品卡
		///</summary>
		///<param name="cardKey">_礼品卡</param>
		public void UseGifCard(string cardKey, Action<GodResponse> callback = null)
		{
			// The callback defaults to null, so callers may omit it, and Send then receives null.
			object[] paramList = new object[]{cardKey};
			God.Server.Send(CONTROLLER_ID, OPERATION_ID_UseGifCard, paramList, callback);
		}
		
	}
}
