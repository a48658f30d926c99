/*
 * Colosseo requests that carry no arguments. Each of the five methods passes a null parameter
 * array, controller 1047, its own operation ID and the callback to God.Server.Send. None of them
 * declares a default for the callback, so callers must always supply one.
 */
namespace bralania.god.server
{
	using System;
	using bralania.god.basal;
	public class ColosseoService : bralania.god.basal.Service
	{
		public ColosseoService()
		{

		}
		public static readonly int CONTROLLER_ID = 1047;
		/// <summary>
		/// IDs are 1047 * 100 plus an index. They are sorted by name, so Enter, declared first, is
		/// 104702, while GetLuckyRank is 104701.
		/// </summary>
		public static readonly int OPERATION_ID_Enter = 104702;
		public static readonly int OPERATION_ID_GetColosseoDynamicLog = 104706;
		public static readonly int OPERATION_ID_GetLuckyRank = 104701;
		public static readonly int OPERATION_ID_RefreshOpponent = 104704;
		public static readonly int OPERATION_ID_SeckillCD = 104703;
		public void Enter(Action<GodResponse> callback)
		{
			object[] @params = null;
	
			God.Server.Send(CONTROLLER_ID, OPERATION_ID_Enter, @params, callback);
		}
		public void GetColosseoDynamicLog(Action<GodResponse> callback)
		{
			object[] @params = null;
	
			God.Server.Send(CONTROLLER_ID, OPERATION_ID_GetColosseoDynamicLog, @params, callback);
		}
		public void GetLuckyRank(Action<GodResponse> callback)
		{
			object[] @params = null;
	
			God.Server.Send(CONTROLLER_ID, OPERATION_ID_GetLuckyRank, @params, callback);
		}
		public void RefreshOpponent(Action<GodResponse> callback)
		{
			object[] @params = null;
	
			God.Server.Send(CONTROLLER_ID, OPERATION_ID_RefreshOpponent, @params, callback);
		}
		public void SeckillCD(Action<GodResponse> callback)
		{
			object[] @params = null;
	
			God.Server.Send(CONTROLLER_ID, OPERATION_ID_SeckillCD, @params, callback);
		}
	}
}
