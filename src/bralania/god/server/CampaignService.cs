/*
 * Sends campaign requests to controller 1033. Each method puts its int arguments into an object
 * array in declared order and passes it, with the caller's callback, to God.Server.Send; nothing
 * is validated or stored here.
 */
namespace bralania.god.server
{
	using System;
	using bralania.god.basal;
	public class CampaignService : bralania.god.basal.Service
	{
		public CampaignService()
		{

		}
		public static readonly int CONTROLLER_ID = 1033;
		/// <summary>
		/// The IDs are 1033 * 100 plus an index. BuyChallangeTimes is 103305 although it is listed
		/// first, because the constants are ordered by name.
		/// </summary>
		public static readonly int OPERATION_ID_BuyChallangeTimes = 103305;
		public static readonly int OPERATION_ID_GainAwardBox = 103302;
		public static readonly int OPERATION_ID_GetCampaignInfo = 103304;
		public static readonly int OPERATION_ID_MopUp = 103301;
		public void BuyChallangeTimes(int levelsID, Action<GodResponse> callback)
		{
			object[] @params = new object[]
			{
				levelsID
			};
	
			God.Server.Send(CONTROLLER_ID, OPERATION_ID_BuyChallangeTimes, @params, callback);
		}
		/// <summary>
		/// campaignTypeID and chapterNum come first, in the same order GetCampaignInfo sends them.
		/// </summary>
		public void GainAwardBox(int campaignTypeID, int chapterNum, int gainActionID, Action<GodResponse> callback)
		{
			object[] @params = new object[]
			{
				campaignTypeID,
				chapterNum,
				gainActionID
			};
	
			God.Server.Send(CONTROLLER_ID, OPERATION_ID_GainAwardBox, @params, callback);
		}
		public void GetCampaignInfo(int campaignTypeID, int chapterNum, Action<GodResponse> callback)
		{
			object[] @params = new object[]
			{
				campaignTypeID,
				chapterNum
			};
	
			God.Server.Send(CONTROLLER_ID, OPERATION_ID_GetCampaignInfo, @params, callback);
		}
		public void MopUp(int levelsID, int mopUpTimes, Action<GodResponse> callback)
		{
			object[] @params = new object[]
			{
				levelsID,
				mopUpTimes
			};
	
			God.Server.Send(CONTROLLER_ID, OPERATION_ID_MopUp, @params, callback);
		}
	}
}
