/*
 * Listens for opened views and sets up the mission reward box when it opens.
 */
using bralania.god.basal;
using UnityEngine;
using bralania.god.common;
using bralania.core;

namespace bralania.god.mission
{
    /// <summary>
    /// 任务系统的事件合集
    /// </summary>
    class MissionEventHandler : GodEventHandler
    {
        public MissionEventHandler()
        {

        }

        protected override void AfterAdded()
        {
            base.AfterAdded();
            God.Events.View.onOpened.Add(OpenedPanelHandler);
        }

        private void OpenedPanelHandler(EventInfo<ViewEventArgs, View> info)
        {
            if (info.Sender.Key.Equals(ViewKeys.MISSION_REWARD_VIEW))
            {
                // Parents the root under the box panel with unit scale and zero local position.
                // Then it gives the controller the mission id from the open param, which must be a
                // boxed int or the cast throws.
                GameObject obj = info.Sender.ViewRoot;
                GodUnityUtil.AddChild(God.UI.BoxPanel, obj);
                obj.transform.localScale = Vector3.one;
                obj.transform.localPosition = Vector3.zero;
                info.Sender.ViewRoot.GetComponent<MissionRewardController>().UpdateMission((int)info.Args.Param);
            }
        }
    }
}
