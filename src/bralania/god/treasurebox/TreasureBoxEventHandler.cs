/*
 * Connects the treasure box UI to the rest of the game. Clicking a manor building of type
 * TREASURE_BOX opens the box view. When either treasure box view root loads, it is parented under
 * the default UI container at zero position and unit scale. Loading the box view also asks the
 * server for box info, which TreasureBoxSOHandler handles.
 */
using bralania.core;
using bralania.god.basal;
using bralania.god.common;
using bralania.god.main;
using bralania.god.manor;
using bralania.god.server;
using UnityEngine;

namespace bralania.god.treasurebox
{
    public class TreasureBoxEventHandler : GodEventHandler
    {
	 public TreasureBoxEventHandler()
	 {
	 }

        /// <summary>
        /// Subscribes once the handler has been added through God.AddEventHandler, as
        /// TreasureBoxConfig does.
        /// </summary>
        protected override void AfterAdded()
        {
            base.AfterAdded();
            ManorEventsEX.GetManorEvents(God.Context).onBuildingClick.Add(BuildingClickHandler);
            God.Events.View.onViewRootLoaded.Add(LoadTreasureBoxUIHandler);
        }


        // 建筑点击
        private void BuildingClickHandler(EventInfo<BuildingClickArgs, object> info)
        {
            if (info.Args.Info.GetBuildingType() == BuildingType.TREASURE_BOX)
            {
                God.ViewManager.OpenView(ViewKeys.TREASURE_BOX_VIEW);
            }
        }

        // 加载遗产宝箱视图
        private void LoadTreasureBoxUIHandler(EventInfo<ViewEventArgs, View> info)
        {
            View view = info.Sender;
            if (view.Key == ViewKeys.TREASURE_BOX_VIEW)
            {
                GodUnityUtil.AddChild(GodUnityUtil.GetDefaultUIContainer(), view.ViewRoot);
                Transform trans = view.ViewRoot.transform;
                trans.localPosition = Vector3.zero;
                trans.localScale = Vector3.one;
                God.GetService<TreasureBoxService>().GetTreasureBoxInfo();

            }
            if (view.Key == ViewKeys.TREASURE_AWARD_VIEW)
            {
                GodUnityUtil.AddChild(GodUnityUtil.GetDefaultUIContainer(), view.ViewRoot);
                Transform trans = view.ViewRoot.transform;
                trans.localPosition = Vector3.zero;
                trans.localScale = Vector3.one;
            }
        }
    }
}
