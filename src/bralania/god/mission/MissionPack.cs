using UnityEngine;
using bralania.god.basal;

namespace bralania.god.mission
{
    /// <summary>
    /// 任务包
    /// </summary>
    internal class MissionPack
    {
        public MissionPack()
        {
        }
        /// <summary>
        /// 任务包ID
        /// </summary>
        public int ItemID { get; set; }
        /// <summary>
        /// 任务开始时间
        /// </summary>
        public long StartTime { get; set; }
        /// <summary>
        /// 任务结束时间
        /// </summary>
        public long CloseTime { get; set; }
        /// <summary>
        /// 任务类型
        /// </summary>
        public MissionType MissionType { get; set; }

        /// <summary>
        /// 是否开启
        /// </summary>
        public bool IsOpen()
        {
            // Both bounds are strict, so a pack is closed at exactly StartTime and at exactly
            // CloseTime.
            return StartTime < GodClock.GetServerTime() && CloseTime > GodClock.GetServerTime();
        }
    }
}
