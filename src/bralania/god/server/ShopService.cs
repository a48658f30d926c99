/*
 * Client stubs for controller 1042 that fetch, refresh and buy from a shop's shelf. Each takes the
 * shop type ID and forwards it, plus any shelf item id, with its operation ID and callback to
 * God.Server.Send.
 */
using System;

using bralania.god.basal;
using dto;

namespace bralania.god.server
{
	public class ShopService : Service
	{
		
		public ShopService()
		{
		}
		
		
		
		
		public static readonly int CONTROLLER_ID = 1042;
		
		
		
		
		public static readonly int OPERATION_ID_BuyGoods = 104203;
		
		///<summary>
		///购买商店物品
		///</summary>
		///<param name="shopTypeID">_商店类型			
		///</param>
		///<param name="shopGoodsID">_货架物品id</param>
		public void BuyGoods(int shopTypeID, long shopGoodsID, Action<GodResponse> callback)
		{
			// shopTypeID is boxed as an int and shopGoodsID as a long, and Send receives them in
			// that order.
			object[] paramList = new object[]{shopTypeID, shopGoodsID};
			God.Server.Send(CONTROLLER_ID, OPERATION_ID_BuyGoods, paramList, callback);
		}
		
		public static readonly int OPERATION_ID_GetShopInfo = 104201;
		
		///<summary>
		///获取商店货架
		///</summary>
		///<param name="shopTypeID">_商店类型
		///			
		///</param>
		public void GetShopInfo(int shopTypeID, Action<GodResponse> callback)
		{
			object[] paramList = new object[]{shopTypeID};
			God.Server.Send(CONTROLLER_ID, OPERATION_ID_GetShopInfo, paramList, callback);
		}
		
		public static readonly int OPERATION_ID_RefreshShop = 104202;
		
		///<summary>
		///刷新商店货架
		///</summary>
		///<param name="shopTypeID">_商店类型			
		///</param>
		public void RefreshShop(int shopTypeID, Action<GodResponse> callback)
		{
			// Uses the same one-int layout as GetShopInfo; operation 104202 rather than 104201
			// makes this a refresh.
			object[] paramList = new object[]{shopTypeID};
			God.Server.Send(CONTROLLER_ID, OPERATION_ID_RefreshShop, paramList, callback);
		}
		
	}
}
