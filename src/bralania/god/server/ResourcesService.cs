using System;

using bralania.god.basal;
using dto;

namespace bralania.god.server
{
	/// <summary>
	/// Resource purchase stub, controller 1010.
	/// </summary>
	public class ResourcesService : Service
	{
		
		public ResourcesService()
		{
		}
		
		
		
		
		public static readonly int CONTROLLER_ID = 1010;
		
		
		
		
		public static readonly int OPERATION_ID_BuyResource = 101001;
		
		///<summary>
		///购买资源
		///</summary>
		///<param name="resourcesType">_资源类型
		///GOLD:金币
		///BRONZE:青铜币
		///ANIMA_1:灵力
		///ANIMA_2:气魂
		///ANIMA_3:魄元
		///ANIMA_4:天威
		///ANIMA_5:生魂
		///ANIMA_6:玄气
		///ANIMA_7:鸿蒙气
		///ACTION_POINT:行动力		
		///</param>
		///<param name="times">_购买次数</param>
		public void BuyResource(string resourcesType, int times, Action<GodResponse> callback = null)
		{
			// resourcesType is a string code such as GOLD or ANIMA_3. An unlisted code is still
			// sent.
			object[] paramList = new object[]{resourcesType, times};
			God.Server.Send(CONTROLLER_ID, OPERATION_ID_BuyResource, paramList, callback);
		}
		
		public static readonly int OPERATION_ID_GetBuyResourceCost = 101002;
		
		///<summary>
		///查询购买资源次数与花费
		///</summary>
		///<param name="resourcesType">_资源类型
		///GOLD:金币
		///BRONZE:青铜币
		///ANIMA_1:灵力
		///ANIMA_2:气魂
		///ANIMA_3:魄元
		///ANIMA_4:天威
		///ANIMA_5:生魂
		///ANIMA_6:玄气
		///ANIMA_7:鸿蒙气
		///ACTION_POINT:行动力		
		///</param>
		public void GetBuyResourceCost(string resourcesType, Action<GodResponse> callback)
		{
			// Cost query: the same type string, without a times count.
			object[] paramList = new object[]{resourcesType};
			God.Server.Send(CONTROLLER_ID, OPERATION_ID_GetBuyResourceCost, paramList, callback);
		}
		
	}
}
