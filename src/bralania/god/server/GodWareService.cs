using System;

using bralania.god.basal;
using dto;

namespace bralania.god.server
{
	/// <summary>
	/// Weapon stub. Each action exists as a single step and as a one-key version, and the two use
	/// different operation IDs.
	/// </summary>
	public class GodWareService : Service
	{
		
		public GodWareService()
		{
		}
		
		
		
		
		public static readonly int CONTROLLER_ID = 1052;
		
		
		
		
		/// <summary>
		/// 1052 * 100 + 4 = 105204. The suffixes run 01 to 07: 01 Strengthen, 02 OneKeyStrengthen,
		/// 03 UpgradeStar, 04 OneKeyUpgradeStar, 05 Enchanting, 06 OneKeyEnchanting, 07 PutOn.
		/// </summary>
		public static readonly int OPERATION_ID_OneKeyUpgradeStar = 105204;
		
		///<summary>
		///一键进阶
		///</summary>
		///<param name="fighterID">_战将id</param>
		///<param name="wareID">_神兵id</param>
		public void OneKeyUpgradeStar(long fighterID, int wareID, Action<GodResponse> callback)
		{
			// fighterID is a long and wareID an int. The boxed types go out as they are, so
			// changing a parameter's type changes what is sent.
			object[] paramList = new object[]{fighterID, wareID};
			God.Server.Send(CONTROLLER_ID, OPERATION_ID_OneKeyUpgradeStar, paramList, callback);
		}
		
		public static readonly int OPERATION_ID_OneKeyEnchanting = 105206;
		
		///<summary>
		///一键制器
		///</summary>
		///<param name="fighterID">_战将id</param>
		///<param name="wareID">_神兵id</param>
		public void OneKeyEnchanting(long fighterID, int wareID, Action<GodResponse> callback)
		{
			object[] paramList = new object[]{fighterID, wareID};
			God.Server.Send(CONTROLLER_ID, OPERATION_ID_OneKeyEnchanting, paramList, callback);
		}
		
		public static readonly int OPERATION_ID_OneKeyStrengthen = 105202;
		
		///<summary>
		///一键锻造
		///</summary>
		///<param name="fighterID">_战将id</param>
		///<param name="wareID">_神兵id</param>
		public void OneKeyStrengthen(long fighterID, int wareID, Action<GodResponse> callback)
		{
			object[] paramList = new object[]{fighterID, wareID};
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
		public void UpgradeStar(long fighterID, int wareID, CostGoodsListDTO goodsList, Action<GodResponse> callback)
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
		public void Strengthen(long fighterID, int wareID, Action<GodResponse> callback)
		{
			object[] paramList = new object[]{fighterID, wareID};
			God.Server.Send(CONTROLLER_ID, OPERATION_ID_Strengthen, paramList, callback);
		}
		
		public static readonly int OPERATION_ID_Enchanting = 105205;
		
		///<summary>
		///制器神兵
		///</summary>
		///<param name="fighterID">_战将id</param>
		///<param name="wareID">_神兵id</param>
		///<param name="goodsList">_仅材料列表</param>
		public void Enchanting(long fighterID, int wareID, CostGoodsListDTO goodsList, Action<GodResponse> callback)
		{
			// Same layout as UpgradeStar; only the operation ID differs.
			object[] paramList = new object[]{fighterID, wareID, goodsList};
			God.Server.Send(CONTROLLER_ID, OPERATION_ID_Enchanting, paramList, callback);
		}
		
	}
}
