/*
 * Client stubs for controller 1087 that query pay-plan demand and the time-limited sale list, and
 * place an order. Each forwards its argument array, or null, with its operation ID and callback to
 * God.Server.Send.
 */
using System;

using bralania.god.basal;
using dto;

namespace bralania.god.server
{
	public class PayPlanService : Service
	{
		
		public PayPlanService()
		{
		}
		
		
		
		
		public static readonly int CONTROLLER_ID = 1087;
		
		
		
		
		public static readonly int OPERATION_ID_GetPayPlanDemand = 108701;
		
		///<summary>
		///获得玩家特卖的充值需求
		///</summary>
		public void GetPayPlanDemand(int payPlanID, Action<GodResponse> callback)
		{
			// GetPayPlanDemand and Order send the same one-int layout; only operation 108701
			// versus 108702 separates a query from an order.
			object[] paramList = new object[]{payPlanID};
			God.Server.Send(CONTROLLER_ID, OPERATION_ID_GetPayPlanDemand, paramList, callback);
		}
		
		public static readonly int OPERATION_ID_GetSuperSaleList = 108703;
		
		///<summary>
		///查询限时特卖列表
		///</summary>
		public void GetSuperSaleList(Action<GodResponse> callback)
		{
			object[] paramList = null;
			God.Server.Send(CONTROLLER_ID, OPERATION_ID_GetSuperSaleList, paramList, callback);
		}
		
		public static readonly int OPERATION_ID_Order = 108702;
		
		///<summary>
		///向支付平台发送玩家充值请求
		///</summary>
		public void Order(int payPlanID, Action<GodResponse> callback)
		{
			object[] paramList = new object[]{payPlanID};
			God.Server.Send(CONTROLLER_ID, OPERATION_ID_Order, paramList, callback);
		}
		
	}
}
