/*
 * Connects union screens to view and manor events. It opens the union or war view from a manor
 * building or menu click. When a view root loads, it attaches the right container. When a view
 * opens or wakes, it requests union data or enters the union war. When union data arrives, it
 * shows the panel for whether the player has a union.
 */
using UnityEngine;

using bralania.core;
using bralania.god.basal;
using bralania.god.common;
using bralania.god.manor;
using bralania.god.server;

namespace bralania.god.union
{
    class UnionEventHandler : GodEventHandler
    {
        /// <summary>
        /// Subscriptions are made after the handler is added to God, so they last as long as the
        /// handler is registered.
        /// </summary>
        protected override void AfterAdded()
        {
            base.AfterAdded();
            God.Events.View.onViewRootLoaded.Add(ViewRootLoadedHandler);
            God.Events.View.onOpened.Add(ViewOpenedHandler);

            God.Events.View.onWakeUped.Add(WakeUpedHandler);
            God.Context.GetManorEvents().onBuildingClick.Add(OnBuildingClickHandler);
            God.Context.GetManorEvents().onManorMenuClick.Add(ManorMenuHandler);
        }

        /// <summary>
        /// Only the feast and war menu types are handled. Other menu types are ignored.
        /// </summary>
        private void ManorMenuHandler(EventInfo<ManorMenuArgs, object> info)
        {
            ManorMenuType type = info.Args.Info.GetManorMenuType();
            if (type.Equals(ManorMenuType.UNION_FEAST))
            {
                God.GetService<UnionService>().Feasting(null);
            }
            else if (type.Equals(ManorMenuType.UNION_WAR))
            {
                God.ViewManager.OpenView(ViewKeys.UNION_WAR_VIEW, null);
            }
        }

        /// <summary>
        /// Waking the union view fetches union data again, so the panel reflects changes made while
        /// it was hidden.
        /// </summary>
        private void WakeUpedHandler(EventInfo<ViewWakeUpedArgs, View> info)
        {
            if (info.Sender.Key.Equals(ViewKeys.UNION_VIEW))
            {
                //  拉取成员信息
                God.GetService<UnionService>().GetUnion(GetUnionCallback);
            }
        }

        private void OnBuildingClickHandler(EventInfo<BuildingClickArgs, object> info)
        {
            if (info.Args.Info.GetBuildingType().Equals(BuildingType.UNION))
            {
                God.ViewManager.OpenView(ViewKeys.UNION_VIEW, null);
            }
        }

        /// <summary>
        /// The full views are attached with AddChildAndReset. The box views get a box panel. Views
        /// with any other key are left alone.
        /// </summary>
        private void ViewRootLoadedHandler(EventInfo<ViewEventArgs, View> info)
        {
            View view = info.Sender;
            GameObject viewRoot = info.Sender.ViewRoot;
            if (view.Key.Equals(ViewKeys.UNION_VIEW))
            {
                GodUnityUtil.AddChildAndReset(viewRoot, null);
            }
            if (view.Key.Equals(ViewKeys.UNION_MEMBER_CHECK_VIEW))
            {
                GodUnityUtil.AddBoxPanel(viewRoot);
            }
            if (view.Key.Equals(ViewKeys.UNION_CREATE_VIEW))
            {
                GodUnityUtil.AddBoxPanel(viewRoot);
            }
            if (view.Key.Equals(ViewKeys.UNION_WAR_VIEW))
            {
                GodUnityUtil.AddChildAndReset(viewRoot, null);
            }
        }

        private void ViewOpenedHandler(EventInfo<ViewEventArgs, View> info)
        {
            View view = info.Sender;
            GameObject viewRoot = info.Sender.ViewRoot;

            if (view.Key.Equals(ViewKeys.UNION_VIEW))
            {
                God.GetService<UnionService>().GetUnion(GetUnionCallback);
            }
            // The open parameter must be a UnionMemberInfo. A parameter of any other type makes
            // the cast throw.
            if (view.Key.Equals(ViewKeys.UNION_MEMBER_CHECK_VIEW))
            {
                viewRoot.GetComponent<UnionCheckMemberInfoPanelController>().UnionMemberInfo = (UnionMemberInfo)info.Args.Param;
            }
            // Opening the war view sends the enter request with no callback.
            if (view.Key.Equals(ViewKeys.UNION_WAR_VIEW))
            {
                God.GetService<UnionWarService>().EnterUnionWar(null);
            }
        }

        /// <summary>
        /// Only a successful response updates the panel. On failure the view is left unchanged.
        /// </summary>
        private void GetUnionCallback(GodResponse response)
        {
            if (response.Succeed)
            {
                GameObject viewRoot = God.ViewManager.GetView(ViewKeys.UNION_VIEW).ViewRoot;
                viewRoot.GetComponent<UnionPanelController>().ShowPanel(DomainUtil.Player.HasUnion());
            }
        }
    }
}
