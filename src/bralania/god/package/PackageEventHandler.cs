/*
 * Connects the package views to the shared event streams once the handler is added. A backpack
 * menu click opens the package view, the loaded root of each of the five package views is
 * attached, and opening the details or compound view flags its controller to refresh. Every view
 * event reaches this handler, so each branch filters by view key.
 */
using System;
using UnityEngine;
using bralania.god.basal;
using bralania.god.common;
using bralania.god.manor;
using bralania.god.server;
using bralania.core;
using dto;
using bralania.god.mission;

namespace bralania.god.package
{
    /// <summary>
    /// 包裹事件处理器
    /// </summary>
    public class PackageEventHandler : GodEventHandler
    {
        public PackageEventHandler()
        {

        }

        /// <summary>
        /// 添加默认监听
        /// </summary>
        protected override void AfterAdded()
        {
            base.AfterAdded();
            ManorEventsEX.GetManorEvents(God.Context).onManorMenuClick.Add(ManorMenuClickHandler);
            God.Events.View.onOpened.Add(ViewOpenedHandler);
            God.Events.View.onViewRootLoaded.Add(ViewRootLoadedHandler);
        }
        /// <summary>
        /// 界面加载事件
        /// </summary>
        /// <param name="info"></param>
        private void ViewRootLoadedHandler(EventInfo<ViewEventArgs, View> info)
        {
            View view = info.Sender;
            GameObject root = info.Sender.ViewRoot;
            // Each package view key is checked in turn, and the root of any view not listed here
            // is left untouched.
            if (view.Key.Equals(ViewKeys.PACKAGE_VIEW))
            {                
                GodUnityUtil.AddChildAndReset(root);
            }
            if (view.Key.Equals(ViewKeys.DETAILS_VIEW))
            {
                GodUnityUtil.AddChildAndReset(root);
            }
            if (view.Key.Equals(ViewKeys.PROP_UESD_VIEW))
            {
                GodUnityUtil.AddChildAndReset(root);
            }
            if (view.Key.Equals(ViewKeys.BATCH_SELL_VIEW))
            {
                GodUnityUtil.AddChildAndReset(root);
            }
            if (view.Key.Equals(ViewKeys.COMPOUND_VIEW))
            {
                GodUnityUtil.AddChildAndReset(root);
            }
        }
        /// <summary>
        /// 界面打开事件
        /// </summary>
        /// <param name="info"></param>
        private void ViewOpenedHandler(EventInfo<ViewEventArgs, View> info)
        {
            View view = info.Sender;
            GameObject root = info.Sender.ViewRoot;
            // Only the details and compound controllers are flagged here; the batch sell panel
            // sets its own flag in OnEnable, and the package view gets no flag from this handler.
            if (view.Key.Equals(ViewKeys.DETAILS_VIEW))
            {
                root.GetComponent<DetailsPanelController>().IsChanged = true;
            }
            if (view.Key.Equals(ViewKeys.COMPOUND_VIEW))
            {
                root.GetComponent<CompoundPanelController>().IsChanged = true;
            }
        }

        /// <summary>
        /// 主城菜单按钮
        /// </summary>
        /// <param name="info"></param>
        private void ManorMenuClickHandler(EventInfo<ManorMenuArgs, object> info)
        {
            // Menu types other than BACKPACK are ignored.
            if (info.Args.Info.GetManorMenuType().Equals(ManorMenuType.BACKPACK))
            {
                God.ViewManager.OpenView(ViewKeys.PACKAGE_VIEW);
            }
        }
    }
}
