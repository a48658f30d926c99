/*
 * A singleton that restores a mission panel after a view opened from it has closed. Callers store
 * the key of the view they jump to in OpenViewKey and the mission view's key in
 * OpenMissionViewKey. When that view closes, the handler reactivates the mission view's root and
 * flags its controller to refresh.
 */
using UnityEngine;
using dto;
using bralania.god.basal;
using bralania.core;
namespace bralania.god.mission
{
    /// <summary>
    /// 任务跳转管理器
    /// </summary>
    internal class MissionOperationManager
    {
        /// <summary>
        /// Runs once, when the static INS field is initialized, so the close handler is subscribed
        /// a single time.
        /// </summary>
        private MissionOperationManager()
        {
            Init();
            AddHandler();
        }

        /// <summary>
        /// 单例
        /// </summary>
        static private MissionOperationManager INS = new MissionOperationManager();

        /// <summary>
        /// 初始化
        /// </summary>
        private void Init()
        {

        }
        /// <summary>
        /// 添加事件
        /// </summary>
        private void AddHandler()
        {
            God.Events.View.onClose.Add(CloseViewHandler);
        }

        public static MissionOperationManager Get()
        {
            return INS;
        }

        /// <summary>
        /// 需要打开的viewKEY
        /// </summary>
        public string OpenViewKey { get; set; }

        /// <summary>
        /// 当前打开的任务界面
        /// </summary>
        public string OpenMissionViewKey { get; set; }

        /// <summary>
        /// 关闭界面相应
        /// </summary>
        /// <param name="info"></param>
        private void CloseViewHandler(EventInfo<ViewEventArgs, View> info)
        {
            string viewKey = info.Sender.Key;
            // Restores the panel only when the view that closed is the one stored as the jump
            // target.
            if (viewKey.Equals(OpenViewKey)) {
                God.ViewManager.GetView(OpenMissionViewKey).ViewRoot.SetActive(true);
                God.ViewManager.GetView(OpenMissionViewKey).ViewRoot.GetComponent<MissionPanelController>().IsChange = true;
                // Clearing the key makes the restore happen once per jump.
                OpenViewKey = string.Empty;
            } else if (viewKey.Equals(ViewKeys.GOAL_MISSION_VIEW) || viewKey.Equals(ViewKeys.DAILY_MISSION_VIEW)) {
                // When a mission view itself closes, the pending key is dropped, so a later close
                // of that target no longer reactivates a mission root.
                OpenViewKey = string.Empty;
            }
        }
    }
}
