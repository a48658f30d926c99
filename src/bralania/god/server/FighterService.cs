/*
 * Fighter requests sent to controller 1013. Each method builds an object array from its arguments
 * in declared order, or uses null for GetAllGeneral, and passes it to God.Server.Send with its
 * operation ID and the callback. Nothing is cached or checked on this side.
 */
namespace bralania.god.server
{
	using System;
	using bralania.god.basal;
	public class FighterService : bralania.god.basal.Service
	{
		public FighterService()
		{

		}
		public static readonly int CONTROLLER_ID = 1013;
		/// <summary>
		/// Each ID is 1013 * 100 plus an index, e.g. 101308 for Upgrade. The list is sorted by
		/// name, not by number.
		/// </summary>
		public static readonly int OPERATION_ID_GetAllGeneral = 101302;
		public static readonly int OPERATION_ID_GetGeneral = 101301;
		public static readonly int OPERATION_ID_Recruit = 101303;
		public static readonly int OPERATION_ID_Upgrade = 101308;
		public static readonly int OPERATION_ID_UpgradeQuality = 101305;
		public static readonly int OPERATION_ID_UpgradeSkill = 101307;
		public static readonly int OPERATION_ID_UpgradeStar = 101306;
		public void GetAllGeneral(Action<GodResponse> callback)
		{
			object[] @params = null;
	
			God.Server.Send(CONTROLLER_ID, OPERATION_ID_GetAllGeneral, @params, callback);
		}
		public void GetGeneral(long fighterID, Action<GodResponse> callback)
		{
			object[] @params = new object[]
			{
				fighterID
			};
	
			God.Server.Send(CONTROLLER_ID, OPERATION_ID_GetGeneral, @params, callback);
		}
		/// <summary>
		/// Recruit is keyed by an int item ID rather than a long fighter ID.
		/// </summary>
		public void Recruit(int itemID, Action<GodResponse> callback)
		{
			object[] @params = new object[]
			{
				itemID
			};
	
			God.Server.Send(CONTROLLER_ID, OPERATION_ID_Recruit, @params, callback);
		}
		/// <summary>
		/// Upgrade and UpgradeSkill send a DTO after the fighter ID. UpgradeQuality and UpgradeStar
		/// send the fighter ID alone.
		/// </summary>
		public void Upgrade(long fighterID, dto.CostGoodsListDTO goodsList, Action<GodResponse> callback)
		{
			object[] @params = new object[]
			{
				fighterID,
				goodsList
			};
	
			God.Server.Send(CONTROLLER_ID, OPERATION_ID_Upgrade, @params, callback);
		}
		public void UpgradeQuality(long fighterID, Action<GodResponse> callback)
		{
			object[] @params = new object[]
			{
				fighterID
			};
	
			God.Server.Send(CONTROLLER_ID, OPERATION_ID_UpgradeQuality, @params, callback);
		}
		public void UpgradeSkill(long fighterID, dto.SkillUpgradeRequestListDTO skillList, Action<GodResponse> callback)
		{
			object[] @params = new object[]
			{
				fighterID,
				skillList
			};
	
			God.Server.Send(CONTROLLER_ID, OPERATION_ID_UpgradeSkill, @params, callback);
		}
		public void UpgradeStar(long fighterID, Action<GodResponse> callback)
		{
			object[] @params = new object[]
			{
				fighterID
			};
	
			God.Server.Send(CONTROLLER_ID, OPERATION_ID_UpgradeStar, @params, callback);
		}
	}
}
