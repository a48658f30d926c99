/*
 * Two handlers, one for daily missions and one for goal missions, open and prepare the shared
 * mission panel. Once added, each one subscribes to the manor menu click and to the view opened
 * and view-root-loaded events. A menu click of its own type opens its view key, loading that view
 * attaches its root, and opening it sets the panel controller's MissionType and flags it as
 * changed. Both handlers receive every such event, so each filters by its own menu type or view
 * key and ignores the rest.
 */
using UnityEngine;
using bralania.god.basal;
using bralania.god.manor;
using bralania.god.common;
using bralania.core;
namespace bralania.god.mission
{
    /// <summary>
    /// 每日任务事件
    /// </summary>
    internal class DailyMissionEventHandler : GodEventHandler
    {
        public DailyMissionEventHandler() {

        }
        protected override void AfterAdded()
        {
            base.AfterAdded();
            // Subscriptions are made here rather than in the constructor, so they only take effect
            // once the handler has been added.
            ManorEventsEX.GetManorEvents(God.Context).onManorMenuClick.Add(OpenMissionPanel);
            God.Events.View.onOpened.Add(OpenedPanelHandler);
            God.Events.View.onViewRootLoaded.Add(LoadedPanelHandler);
        }

        /// <summary>
        /// 打开任务面板
        /// </summary>
        /// <param name="info"></param>
        private void OpenMissionPanel(EventInfo<ManorMenuArgs, object> info)
        {
            // Only the LIVELY menu type opens the daily view; other menu types fall through to
            // other handlers, such as the goal handler below.
            if (info.Args.Info.GetManorMenuType().Equals(ManorMenuType.LIVELY))
            {
                God.ViewManager.OpenView(ViewKeys.DAILY_MISSION_VIEW);
            }
        }
        /// <summary>
        /// 打开面板
        /// </summary>
        /// <param name="info"></param>
        private void OpenedPanelHandler(EventInfo<ViewEventArgs, View> info)
        {
            if (info.Sender.Key.Equals(ViewKeys.DAILY_MISSION_VIEW))
            {
                GameObject root = info.Sender.ViewRoot;
                // Both mission views use the MissionPanelController type, so the type is set on
                // every open and IsChange then asks the controller to refresh with it.
                root.GetComponent<MissionPanelController>().MissionType = MissionType.DAILY;
                root.GetComponent<MissionPanelController>().IsChange = true;
            }
        }
        /// <summary>
        /// 打开面板加载
        /// </summary>
        /// <param name="info"></param>
        private void LoadedPanelHandler(EventInfo<ViewEventArgs, View> info)
        {
            if (info.Sender.Key.Equals(ViewKeys.DAILY_MISSION_VIEW))
            {
                GameObject root = info.Sender.ViewRoot;
                // Passes null as the second argument, unlike the package handler, which uses the
                // one-argument overload.
                GodUnityUtil.AddChildAndReset(root, null);
            }
        }
    }

    /// <summary>
    /// 目标任务事件
    /// </summary>
    internal class GoalMissionEventHandler : GodEventHandler
    {
        public GoalMissionEventHandler()
        {

        }
        protected override void AfterAdded()
        {
            base.AfterAdded();
            ManorEventsEX.GetManorEvents(God.Context).onManorMenuClick.Add(OpenMissionPanel);
            God.Events.View.onOpened.Add(OpenedPanelHandler);
            God.Events.View.onViewRootLoaded.Add(LoadedPanelHandler);
        }

        /// <summary>
        /// 打开任务面板
        /// </summary>
        /// <param name="info"></param>
        private void OpenMissionPanel(EventInfo<ManorMenuArgs, object> info)
        {
            // The TARGET menu type maps to the goal mission view.
            if (info.Args.Info.GetManorMenuType().Equals(ManorMenuType.TARGET))
            {
                God.ViewManager.OpenView(ViewKeys.GOAL_MISSION_VIEW);
            }
        }
        /// <summary>
        /// 打开面板
        /// </summary>
        /// <param name="info"></param>
        private void OpenedPanelHandler(EventInfo<ViewEventArgs, View> info)
        {
            if (info.Sender.Key.Equals(ViewKeys.GOAL_MISSION_VIEW))
            {
                GameObject root = info.Sender.ViewRoot;
                // Same steps as the daily handler, but the panel is told it shows GOAL missions.
                root.GetComponent<MissionPanelController>().MissionType = MissionType.GOAL;
                root.GetComponent<MissionPanelController>().IsChange = true;
            }
        }
        /// <summary>
        /// 打开面板加载
        /// </summary>
        /// <param name="info"></param>
        private void LoadedPanelHandler(EventInfo<ViewEventArgs, View> info)
        {
            if (info.Sender.Key.Equals(ViewKeys.GOAL_MISSION_VIEW))
            {
                GameObject root = info.Sender.ViewRoot;
                GodUnityUtil.AddChildAndReset(root, null);
            }
        }
    }
}
