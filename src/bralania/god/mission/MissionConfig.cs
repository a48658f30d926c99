/*
 * Configures the mission module through the Config hooks. It adds three mission event handlers,
 * registers the mission domains, and loads the mission item models inside an async task. It also
 * adds the mission server handler and registers the three mission views. Each override calls its
 * base first.
 */
using System;
using System.Collections;
using bralania.god.basal;
using bralania.god.common;
using UnityEngine;

namespace bralania.god.mission
{
    class MissionConfig : Config
    {
        public MissionConfig()
        {

        }

        protected override void ConfigEventHandler()
        {
            base.ConfigEventHandler();
            God.AddEventHandler(new MissionEventHandler());
            God.AddEventHandler(new DailyMissionEventHandler());
            God.AddEventHandler(new GoalMissionEventHandler());
        }

        protected override IEnumerator ConfigDomainAsync()
        {
            // The two domains are registered before the four text configs are parsed into
            // MissionModelImpl item models.
            System.Action task = () =>
            {
                try
                {
                    God.RegisterDomain(typeof(MissionOwner), new MissionOwner());
                    God.RegisterDomain(typeof(MissionModelOwner), new MissionModelOwner());
                    DomainUtil.AddItemModelsByText<MissionModelImpl>("MissionConfig");
                    DomainUtil.AddItemModelsByText<MissionModelImpl>("GoalMissionConfig");
                    DomainUtil.AddItemModelsByText<MissionModelImpl>("ActivityMissionConfig");
                    DomainUtil.AddItemModelsByText<MissionModelImpl>("OSMissionConfig");
                }
                catch (Exception e)
                {
                    // Logs the exception and rethrows it, so the failure is not swallowed here.
                    Debug.LogException(e);
                    throw;
                }
            };
            // Runs the task through InvokeAsync and yields the result to the coroutine.
            yield return task.InvokeAsync();
        }

        protected override void ConfigSOHandler()
        {
            base.ConfigSOHandler();
            God.Server.AddSOHandler(new MissionSOHandler());
        }

        protected override void ConfigView()
        {
            base.ConfigView();
            // The goal and daily mission views are registered as panels and the reward view as a
            // box. MissionEventHandler places the reward view under the box panel when it opens.
            ViewRootLoader goalMissionPanelLoader = new PrefabViewRootLoader(MissionAssetBundleName.Mission, "GoalMissionPanel");
            God.ViewManager.Register(new global::bralania.god.basal.View(ViewKeys.GOAL_MISSION_VIEW, goalMissionPanelLoader, ViewType.PANEL));

            ViewRootLoader dailyMissionPanelLoader = new PrefabViewRootLoader(MissionAssetBundleName.Mission, "DailyMissionPanel");
            God.ViewManager.Register(new global::bralania.god.basal.View(ViewKeys.DAILY_MISSION_VIEW, dailyMissionPanelLoader, ViewType.PANEL));

            ViewRootLoader missionReward = new PrefabViewRootLoader(MissionAssetBundleName.Mission, "MissionRewardPanel");
            God.ViewManager.Register(new global::bralania.god.basal.View(ViewKeys.MISSION_REWARD_VIEW, missionReward, ViewType.BOX));
        }

        private ItemModelOwner GetItemModelOwner()
        {
            return God.GetDomain<ItemModelOwner>(typeof(ItemModelOwner));
        }
    }
}
