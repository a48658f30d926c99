using System;

using bralania.god.basal;
using dto;

namespace bralania.god.server
{
	/// <summary>
	/// Ware (weapon) service. Each action exists as a single step and as a one-key (diamond)
	/// version, and the two use different operation IDs.
	/// </summary>
	public class WareService : Service
	{
		
		public WareService()
		{
		}
		
		
		
		
		public static readonly int CONTROLLER_ID = 1052;
		
		
		
		
		/// <summary>
		/// 1052 * 100 + 4 = 105204. The suffixes run 01 to 08: 01 Strengthen, 02 OneKeyStrengthen,
		/// 03 UpgradeStar, 04 UpgradeStarByDiamond, 05 UpgradeQuality, 06 UpgradeQualityByDiamond,
		/// 07 PutOn, 08 Transfer.
		/// </summary>
		public static readonly int OPERATION_ID_UpgradeStarByDiamond = 105204;
		
		///<summary>
		///一键进阶
		///</summary>
		///<param name="fighterID">_战将id</param>
		///<param name="wareID">_神兵id</param>
		public void UpgradeStarByDiamond(long fighterID, long wareID, Action<GodResponse> callback)
		{
			// Both IDs are longs. The boxed types go out as they are, so changing a parameter's
			// type changes what is sent.
			object[] paramList = new object[]{fighterID, wareID};
			God.Server.Send(CONTROLLER_ID, OPERATION_ID_UpgradeStarByDiamond, paramList, callback);
		}
		
		public static readonly int OPERATION_ID_UpgradeQualityByDiamond = 105206;
		
		///<summary>
		///一键制器
		///</summary>
		///<param name="fighterID">_战将id</param>
		///<param name="wareID">_神兵id</param>
		public void UpgradeQualityByDiamond(long fighterID, long wareID, Action<GodResponse> callback)
		{
			object[] paramList = new object[]{fighterID, wareID};
			God.Server.Send(CONTROLLER_ID, OPERATION_ID_UpgradeQualityByDiamond, paramList, callback);
		}
		
		public static readonly int OPERATION_ID_OneKeyStrengthen = 105202;
		
		///<summary>
		///一键锻造
		///</summary>
		///<param name="fighterID">_战将id</param>
		///<param name="wareID">_神兵id</param>
		///<param name="times">_锻造次数</param>
		public void OneKeyStrengthen(long fighterID, long wareID, int times, Action<GodResponse> callback)
		{
			object[] paramList = new object[]{fighterID, wareID, times};
			God.Server.Send(CONTROLLER_ID, OPERATION_ID_OneKeyStrengthen, paramList, callback);
		}
		
		public static readonly int OPERATION_ID_PutOn = 105207;
		
		///<summary>
		///对战将装备一件神兵
		///</summary>
		///<param name="fighterID">_战将id</param>
		///<param name="wareID">_神兵id</param>
		///<param name="goodsID">_神兵物品id</param>
		public void PutOn(long fighterID, int wareID, int goodsID, Action<GodResponse> callback)
		{
			// Three positional values: fighter, weapon, then goods item. Keep this order.
			object[] paramList = new object[]{fighterID, wareID, goodsID};
			God.Server.Send(CONTROLLER_ID, OPERATION_ID_PutOn, paramList, callback);
		}
		
		public static readonly int OPERATION_ID_UpgradeStar = 105203;
		
		///<summary>
		///神兵进阶
		///</summary>
		///<param name="fighterID">_战将id</param>
		///<param name="wareID">_神兵id</param>
		///<param name="goodsList">_仅材料列表</param>
		public void UpgradeStar(long fighterID, long wareID, CostGoodsListDTO goodsList, Action<GodResponse> callback)
		{
			// The cost DTO goes in as the third element. A null goodsList is not checked here and
			// is passed straight through.
			object[] paramList = new object[]{fighterID, wareID, goodsList};
			God.Server.Send(CONTROLLER_ID, OPERATION_ID_UpgradeStar, paramList, callback);
		}
		
		public static readonly int OPERATION_ID_Strengthen = 105201;
		
		///<summary>
		///锻造神兵
		///</summary>
		///<param name="fighterID">_战将id</param>
		///<param name="wareID">_神兵id</param>
		public void Strengthen(long fighterID, long wareID, Action<GodResponse> callback)
		{
			object[] paramList = new object[]{fighterID, wareID};
			God.Server.Send(CONTROLLER_ID, OPERATION_ID_Strengthen, paramList, callback);
		}
		
		public static readonly int OPERATION_ID_UpgradeQuality = 105205;
		
		///<summary>
		///制器神兵
		///</summary>
		///<param name="fighterID">_战将id</param>
		///<param name="wareID">_神兵id</param>
		///<param name="goodsList">_仅材料列表</param>
		public void UpgradeQuality(long fighterID, long wareID, CostGoodsListDTO goodsList, Action<GodResponse> callback)
		{
			// Same layout as UpgradeStar; only the operation ID differs.
			object[] paramList = new object[]{fighterID, wareID, goodsList};
			God.Server.Send(CONTROLLER_ID, OPERATION_ID_UpgradeQuality, paramList, callback);
		}
		
		public static readonly int OPERATION_ID_Transfer = 105208;
		
		///<summary>
		///把神兵从一个战将转给另一个战将
		///</summary>
		///<param name="fromFighterID">_原战将id</param>
		///<param name="wareID">_神兵id</param>
		///<param name="toFighterID">_目标战将id</param>
		public void Transfer(long fromFighterID, int wareID, long toFighterID, Action<GodResponse> callback)
		{
			object[] paramList = new object[]{fromFighterID, wareID, toFighterID};
			God.Server.Send(CONTROLLER_ID, OPERATION_ID_Transfer, paramList, callback);
		}
		
	}
}
