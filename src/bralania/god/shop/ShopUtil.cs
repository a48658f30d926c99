/*
 * Shop UI helpers. One builds the refresh confirmation text from the shop model and refresh cost
 * and opens a confirm box. The other formats the next refresh time as a today-or-tomorrow hour.
 */
using System;
using bralania.core;
using bralania.god.basal;
using bralania.god.main;

namespace bralania.god.shop
{
	public static class ShopUtil
	{
		public static void Refresh(ShopType type,Action action){		
			ShopModel model = DomainUtil.ShopModelOwner.GetModel( type);
			// The placeholders are {0} for the cost value, {1} for the refresh count, {2} for the
			// optional half-price note and {3} for the resource name, filled in that order by the
			// Format call below.
			string contentFormat = "刷新一批新的货物需要消耗{0}{3}，是否继续？（{2}今日已刷新{1}次）";
			string firstRefresh = string.Empty;
			if (model.NeedToShowFirstRefreshTime()) {
				firstRefresh = "每日首次半价，";
			}
			int val = DomainUtil.ShopOwner.GetRefreshCost (type).GetFirstCostDemandResult().GetExpectValue();
			// The action is passed with the message to the confirm box rather than being invoked
			// here.
			ConfirmBoxManager.GetInstance().OpenConfirmBox(ConfirmBoxType.DEFAULT_BOX,
                   new object[]{string.Format(contentFormat,
                                              val,model.GetRefreshTime(),firstRefresh,
                                              DomainUtil.ItemModelOwner.GetModel<ResourceModel>(model.RefreshCostAlias).Name),action});
		}
		public static string GetNextRefreshDesc(ShopType type){
			ShopModel model = DomainUtil.ShopModelOwner.GetModel( type);
			string descFormat = "下次刷新:{0}{1}点";
			string day = "今日";
			// Hour values above 24 mean tomorrow. For example, 26 gives "明日" and hour 2, while 15
			// gives "今日" and hour 15.
			int time = model.GetNextRefreshTimePoint ();
			int maxTime = 24;
			if (time > maxTime) {
				day = "明日";
			}
			return string.Format(descFormat, day, time % maxTime);
		} 
	}
}
