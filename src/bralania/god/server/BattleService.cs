/*
 * Battle requests sent to controller 1023. Each public method packs its arguments into an object
 * array in parameter order. It hands that array, the class's controller ID, its own operation ID
 * and the callback to God.Server.Send. No method checks its arguments or keeps state, so the calls
 * are independent of each other. All but Settle carry an EmbattleDTO; Settle sends a
 * BattleFinishDTO alone.
 */
namespace bralania.god.server
{
	using System;
	using bralania.god.basal;
	public class BattleService : bralania.god.basal.Service
	{
		public BattleService()
		{

		}
		/// <summary>
		/// Every operation ID here is this value times 100 plus a small index, e.g. 1023 * 100 + 1
		/// = 102301 for CampaignBattle. The fields are static readonly rather than const, so they
		/// cannot serve as switch case labels.
		/// </summary>
		public static readonly int CONTROLLER_ID = 1023;
		public static readonly int OPERATION_ID_CampaignBattle = 102301;
		public static readonly int OPERATION_ID_ColosseoBattle = 102302;
		public static readonly int OPERATION_ID_Embattle = 102305;
		public static readonly int OPERATION_ID_ExpeditionLevelsBattle = 102304;
		public static readonly int OPERATION_ID_Settle = 102308;
		public static readonly int OPERATION_ID_TotemSecretBattle = 102307;
		public static readonly int OPERATION_ID_TrialBattle = 102306;
		public static readonly int OPERATION_ID_UnionCastleBattle = 102309;
		public void CampaignBattle(int levelsID, dto.EmbattleDTO embattle, Action<GodResponse> callback)
		{
			object[] @params = new object[]
			{
				levelsID,
				embattle
			};
	
			God.Server.Send(CONTROLLER_ID, OPERATION_ID_CampaignBattle, @params, callback);
		}
		/// <summary>
		/// tarPlayerID and targetID are both long and sit side by side in the array, so swapping
		/// them at a call site still compiles but sends each in the other's slot.
		/// </summary>
		public void ColosseoBattle(long tarPlayerID, long targetID, dto.EmbattleDTO embattle, Action<GodResponse> callback)
		{
			object[] @params = new object[]
			{
				tarPlayerID,
				targetID,
				embattle
			};
	
			God.Server.Send(CONTROLLER_ID, OPERATION_ID_ColosseoBattle, @params, callback);
		}
		public void Embattle(string formationID, dto.EmbattleDTO embattle, Action<GodResponse> callback)
		{
			object[] @params = new object[]
			{
				formationID,
				embattle
			};
	
			God.Server.Send(CONTROLLER_ID, OPERATION_ID_Embattle, @params, callback);
		}
		public void ExpeditionLevelsBattle(long levelsID, dto.EmbattleDTO embattle, Action<GodResponse> callback)
		{
			object[] @params = new object[]
			{
				levelsID,
				embattle
			};
	
			God.Server.Send(CONTROLLER_ID, OPERATION_ID_ExpeditionLevelsBattle, @params, callback);
		}
		public void Settle(dto.BattleFinishDTO finish, Action<GodResponse> callback)
		{
			object[] @params = new object[]
			{
				finish
			};
	
			God.Server.Send(CONTROLLER_ID, OPERATION_ID_Settle, @params, callback);
		}
		/// <summary>
		/// Unlike the other battle calls, the EmbattleDTO goes first here and the item ID second.
		/// </summary>
		public void TotemSecretBattle(dto.EmbattleDTO embattle, int itemID, Action<GodResponse> callback)
		{
			object[] @params = new object[]
			{
				embattle,
				itemID
			};
	
			God.Server.Send(CONTROLLER_ID, OPERATION_ID_TotemSecretBattle, @params, callback);
		}
		public void TrialBattle(int trialID, dto.EmbattleDTO embattle, Action<GodResponse> callback)
		{
			object[] @params = new object[]
			{
				trialID,
				embattle
			};
	
			God.Server.Send(CONTROLLER_ID, OPERATION_ID_TrialBattle, @params, callback);
		}
		public void UnionCastleBattle(int index, long levelsID, dto.EmbattleDTO embattle, Action<GodResponse> callback)
		{
			object[] @params = new object[]
			{
				index,
				levelsID,
				embattle
			};
	
			God.Server.Send(CONTROLLER_ID, OPERATION_ID_UnionCastleBattle, @params, callback);
		}
	}
}
