/*
 * Client stubs for controller 1039 covering item sale, purchase, compositing, use and the item
 * query. Each method boxes its arguments into an array in parameter order, or passes null when
 * there are none, and forwards it with its operation ID and callback to God.Server.Send. Selling
 * and compositing pass DTO objects as single array elements; the other methods pass ints and
 * longs.
 */
using System;

using bralania.god.basal;
using dto;

namespace bralania.god.server
{
	public class PackagesService : Service
	{
		
		public PackagesService()
		{
		}
		
		
		
		
		public static readonly int CONTROLLER_ID = 1039;
		
		
		
		
		public static readonly int OPERATION_ID_BulkSaleGoods = 103903;
		
		///<summary>
		///批量出售物品
		///</summary>
		///<param name="saleOrderList">_出售物品列表</param>
		public void BulkSaleGoods(GoodsSaleOrderListDTO saleOrderList, Action<GodResponse> callback)
		{
			// The whole list DTO is one element and is not spread into the array, so a batch of
			// any size is still a one-element request.
			object[] paramList = new object[]{saleOrderList};
			God.Server.Send(CONTROLLER_ID, OPERATION_ID_BulkSaleGoods, paramList, callback);
		}
		
		public static readonly int OPERATION_ID_Buy = 103908;
		
		///<summary>
		///购买物品
		///</summary>
		///<param name="goodsID">_物品类型ID</param>
		///<param name="num">_购买数量</param>
		///<param name="actionID">_购买动作ID</param>
		public void Buy(int goodsID, int num, int actionID, Action<GodResponse> callback)
		{
			// goodsID here is an int type ID, while UseGoods takes a long item ID, so the boxed
			// type differs between the two requests.
			object[] paramList = new object[]{goodsID, num, actionID};
			God.Server.Send(CONTROLLER_ID, OPERATION_ID_Buy, paramList, callback);
		}
		
		public static readonly int OPERATION_ID_Composite = 103905;
		
		///<summary>
		///物品合成
		///</summary>
		///<param name="goodsList">_合成物品列表</param>
		public void Composite(GoodsCompositeOrderListDTO goodsList, Action<GodResponse> callback)
		{
			object[] paramList = new object[]{goodsList};
			God.Server.Send(CONTROLLER_ID, OPERATION_ID_Composite, paramList, callback);
		}
		
		public static readonly int OPERATION_ID_GetAllGoods = 103906;
		
		///<summary>
		///查询物品
		///</summary>
		public void GetAllGoods(Action<GodResponse> callback)
		{
			object[] paramList = null;
			God.Server.Send(CONTROLLER_ID, OPERATION_ID_GetAllGoods, paramList, callback);
		}
		
		public static readonly int OPERATION_ID_SellGoods = 103902;
		
		///<summary>
		///出售物品
		///</summary>
		///<param name="saleOrder">_出售物品</param>
		public void SellGoods(GoodsSaleOrderDTO saleOrder, Action<GodResponse> callback)
		{
			// A single sale order goes under operation 103902; the list form goes under 103903.
			object[] paramList = new object[]{saleOrder};
			God.Server.Send(CONTROLLER_ID, OPERATION_ID_SellGoods, paramList, callback);
		}
		
		public static readonly int OPERATION_ID_UseGoods = 103904;
		
		///<summary>
		///使用物品
		///</summary>
		///<param name="goodsID">_物品ID</param>
		///<param name="expectUseNum">_使用数量</param>
		///<param name="useActionID">_使用动作ID</param>
		public void UseGoods(long goodsID, int expectUseNum, int useActionID, Action<GodResponse> callback)
		{
			object[] paramList = new object[]{goodsID, expectUseNum, useActionID};
			God.Server.Send(CONTROLLER_ID, OPERATION_ID_UseGoods, paramList, callback);
		}
		
	}
}
