/*
 * Expedition requests to controller 1071. GainChallangeLevelsAward sends its level ID as a
 * one-element array, and the other three send a null parameter array. Every call goes straight to
 * God.Server.Send with the callback.
 */
namespace bralania.god.server
{
	using System;
	using bralania.god.basal;
	public class ExpeditionService : bralania.god.basal.Service
	{
		public ExpeditionService()
		{

		}
		public static readonly int CONTROLLER_ID = 1071;
		/// <summary>
		/// GainChallangeLevelsAward takes a long level ID; GainLevelsAward takes no argument.
		/// </summary>
		public static readonly int OPERATION_ID_GainChallangeLevelsAward = 107104;
		public static readonly int OPERATION_ID_GainLevelsAward = 107103;
		public static readonly int OPERATION_ID_GetExpeditionInfo = 107101;
		public static readonly int OPERATION_ID_ResetExpedition = 107102;
		public void GainChallangeLevelsAward(long levelsID, Action<GodResponse> callback)
		{
			object[] @params = new object[]
			{
				levelsID
			};
	
			God.Server.Send(CONTROLLER_ID, OPERATION_ID_GainChallangeLevelsAward, @params, callback);
		}
		public void GainLevelsAward(Action<GodResponse> callback)
		{
			object[] @params = null;
	
			God.Server.Send(CONTROLLER_ID, OPERATION_ID_GainLevelsAward, @params, callback);
		}
		/// <summary>
		/// Only GetExpeditionInfo defaults its callback to null, so callers may omit it here.
		/// </summary>
		public void GetExpeditionInfo(Action<GodResponse> callback = null)
		{
			object[] @params = null;
	
			God.Server.Send(CONTROLLER_ID, OPERATION_ID_GetExpeditionInfo, @params, callback);
		}
		public void ResetExpedition(Action<GodResponse> callback)
		{
			object[] @params = null;
	
			God.Server.Send(CONTROLLER_ID, OPERATION_ID_ResetExpedition, @params, callback);
		}
	}
}
