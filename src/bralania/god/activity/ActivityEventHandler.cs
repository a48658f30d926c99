using System;
using System.Collections;
using System.Collections.Generic;
using bralania.core;
using bralania.core.channel;
using bralania.god.basal;
using bralania.god.common;
using bralania.god.main;
using bralania.god.manor;
using bralania.god.player;
using bralania.god.server;
using dto;

namespace bralania.god.activity
{
    /// <summary>
    /// Opens the activity and pay views from the manor's activity menu, places their roots, asks
    /// for the sale and limited-time rank data when those views open, and pays for the plan a
    /// charge item or the sale panel asks for.
    /// </summary>
    class ActivityEventHandler : GodEventHandler
    {
        protected override void AfterAdded()
        {
            base.AfterAdded();
            God.Context.GetManorEvents().onManorMenuClick.Add(ManorMenuHandler);
            God.Events.View.onViewRootLoaded.Add(ViewLoadedHandler);
            God.Events.View.onOpened.Add(ViewOpenedHandler);
            God.Context.GetMainEvents().onRequestPay.Add(RequestPayHandler);
        }

        private void ManorMenuHandler(EventInfo<ManorMenuArgs, object> info)
        {
            // The activity view takes the tab to show as its parameter, as GodOperation's
            // OPEN_CHARGE_VIEW opens it; null lets the view pick the first tab with a tip.
            switch (info.Args.Info.GetManorMenuType())
            {
                case ManorMenuType.ACTIVITY:
                    God.ViewManager.OpenView(ViewKeys.ACTIVITY_VIEW, null);
                    break;
                case ManorMenuType.LOGIN:
                    God.ViewManager.OpenView(ViewKeys.ACTIVITY_VIEW, ActivityType.OPEN_GIFT);
                    break;
                case ManorMenuType.FUND:
                    God.ViewManager.OpenView(ViewKeys.ACTIVITY_VIEW, ActivityType.FUND);
                    break;
                case ManorMenuType.OS_ACCUMULATE_PAY_PLAN:
                    God.ViewManager.OpenView(ViewKeys.ACTIVITY_VIEW, ActivityType.OS_ACCUMULATE_PAY_PLAN);
                    break;
                case ManorMenuType.CHARGE:
                    DomainUtil.VIPOwner.OpenVIPView(VIPViewType.CHARGE);
                    break;
                case ManorMenuType.FIRST_CHARGE:
                    God.ViewManager.OpenView(ViewKeys.FIRST_CHARGE_VIEW, null);
                    break;
                case ManorMenuType.OS_PREFERENTIAL_PAY_PLAN:
                    God.ViewManager.OpenView(ViewKeys.PREFERENTIAL_PAY_PLAN_VIEW, null);
                    break;
                case ManorMenuType.TIME_LIMIT_RANK:
                    God.ViewManager.OpenView(ViewKeys.TIME_LIMIT_RANK, null);
                    break;
            }
        }

        private void ViewLoadedHandler(EventInfo<ViewEventArgs, View> info)
        {
            string key = info.Sender.Key;
            if (key.Equals(ViewKeys.ACTIVITY_VIEW) || key.Equals(ViewKeys.FIRST_CHARGE_VIEW)
                || key.Equals(ViewKeys.PREFERENTIAL_PAY_PLAN_VIEW) || key.Equals(ViewKeys.TIME_LIMIT_RANK))
            {
                info.Sender.ViewRoot.AddChildAndReset();
            }
        }

        private void ViewOpenedHandler(EventInfo<ViewEventArgs, View> info)
        {
            string key = info.Sender.Key;
            if (key.Equals(ViewKeys.ACTIVITY_VIEW) && info.Args.Param is ActivityType)
            {
                God.RunFiber(SelectTab(info.Sender.ViewRoot.GetComponent<ActivityController>(), (ActivityType)info.Args.Param));
            }
            else if (key.Equals(ViewKeys.PREFERENTIAL_PAY_PLAN_VIEW))
            {
                God.GetService<PayPlanService>().GetSuperSaleList(null);
            }
            else if (key.Equals(ViewKeys.TIME_LIMIT_RANK))
            {
                God.GetService<RankService>().GetLimitTimeRankInfo(null);
            }
        }

        /// <summary>
        /// The tab is chosen one frame later, as MissionOperationTypes.OpenTab does, so that the
        /// view's toggles have started and reported their own first tab.
        /// </summary>
        private IEnumerator SelectTab(ActivityController controller, ActivityType type)
        {
            yield return null;
            controller.DirectSelectTab(type);
        }

        /// <summary>
        /// Orders the plan from the game server, then hands the order to the channel SDK. Nothing
        /// is credited here: a paid order comes back later as a pay plan alteration.
        /// </summary>
        private void RequestPayHandler(EventInfo<PayPlanModel, object> info)
        {
            PayPlanModel model = info.Args;
            God.GetService<PayPlanService>().Order(model.ItemID, response =>
            {
                if (response.Succeed)
                {
                    God.RunFiber(Pay(model, response.GetDTO<PayPlanOrderDTO>()));
                }
            });
        }

        /// <summary>
        /// A channel that asks for it (NeedRequestBuyGoods) gets its pay parameter from the access
        /// server's buyGoods first; without it the order is not paid and onChannelPayFail is
        /// raised. The balance is the player's diamonds.
        /// </summary>
        private IEnumerator Pay(PayPlanModel model, PayPlanOrderDTO order)
        {
            BralaniaSDK sdk = BralaniaSDK.INS;
            string amount = order.amount.ToString();
            string balance = DomainUtil.ResourceOwner.GetResourceNum(ResourcesType.DIAMOND).ToString();
            string number = order.number.ToString();
            string productID = order.planID.ToString();
            string orderID = order.orderID.ToString();
            DateTime time = GodClock.GetServerDateTime();
            string ext = string.Empty;
            if (sdk.NeedRequestBuyGoods)
            {
                IDictionary<string, string> buyGoodsParams = sdk.GetBuyGoodsParams(amount, balance, number, productID, model.Name, orderID, time);
                CResult<WebResult<BuyGoodsDTO>> buyResult = God.GetService<AccessService>().BuyGoods(God.ChannelType, buyGoodsParams);
                yield return buyResult;
                if (!buyResult.IsSucceed || !buyResult.Result.IsSucceed)
                {
                    UnityEngine.Debug.LogWarning("购买商品失败!! " + model.Name);
                    God.Context.GetMainEvents().onChannelPayFail.Trigger(this, model);
                    yield break;
                }
                ext = buyResult.Result.body.param;
            }
            sdk.Pay(amount, balance, number, productID, model.Name, orderID, time, ext);
        }
    }
}
