/*
 * Sends chat requests to controller 1053. Each method packs its arguments, in declared order, into
 * an object array and forwards it with the callback to God.Server.Send.
 */
namespace bralania.god.server
{
	using System;
	using bralania.god.basal;
	public class ChatService : bralania.god.basal.Service
	{
		public ChatService()
		{

		}
		public static readonly int CONTROLLER_ID = 1053;
		public static readonly int OPERATION_ID_GetChannel = 105303;
		public static readonly int OPERATION_ID_Speak = 105301;
		public static readonly int OPERATION_ID_SpeakToOther = 105302;
		public void GetChannel(int channelTypeID, long time, Action<GodResponse> callback)
		{
			object[] @params = new object[]
			{
				channelTypeID,
				time
			};
	
			God.Server.Send(CONTROLLER_ID, OPERATION_ID_GetChannel, @params, callback);
		}
		/// <summary>
		/// Speak and SpeakToOther default their callback to null so callers can omit it; GetChannel
		/// requires one.
		/// </summary>
		public void Speak(int channelTypeID, string contentStr, long time, Action<GodResponse> callback = null)
		{
			object[] @params = new object[]
			{
				channelTypeID,
				contentStr,
				time
			};
	
			God.Server.Send(CONTROLLER_ID, OPERATION_ID_Speak, @params, callback);
		}
		/// <summary>
		/// The recipient is given as a player name string, not as an ID.
		/// </summary>
		public void SpeakToOther(string tarPlayerName, string contentStr, long time, Action<GodResponse> callback = null)
		{
			object[] @params = new object[]
			{
				tarPlayerName,
				contentStr,
				time
			};
	
			God.Server.Send(CONTROLLER_ID, OPERATION_ID_SpeakToOther, @params, callback);
		}
	}
}
