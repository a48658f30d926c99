/*
 * Holds the open and close server times and the value for one switch, found by ItemID. IsOpen
 * compares those times with GodClock. The configured ActivitySwitchModel is fetched from
 * DomainUtil.ItemModelOwner on each access, and the operation type and open level are read through
 * it.
 */
using bralania.god.basal;

namespace bralania.god.activity
{
    /// <summary>
    /// 活动开关
    /// </summary>
    public class ActivitySwitch
    {
        public ActivitySwitch()
        {

        }

        /// <summary>
        /// 功能ID
        /// </summary>
        public int ItemID
        {
            set;
            get;
        }

        /// <summary>
        /// 开启时间
        /// </summary>
        public long OpenTime
        {
            set;
            get;
        }

        /// <summary>
        /// 关闭时间
        /// </summary>
        public long CloseTime
        {
            set;
            get;
        }

        /// <summary>
        /// 数值
        /// </summary>
        public double Value
        {
            set;
            get;
        }

        /// <summary>
        /// 功能开关是否开启
        /// </summary>
        /// <returns></returns>
        public bool IsOpen()
        {
            // Both bounds are strict. At exactly OpenTime or exactly CloseTime the switch counts
            // as closed.
            return OpenTime < bralania.god.basal.GodClock.GetServerTime() && GodClock.GetServerTime() < CloseTime;
        }

        /// <summary>
        /// 活动开关信息模型
        /// </summary>
        public ActivitySwitchModel Model
        {
            get
            {
                // The model is looked up again on every access. MissionOperationType and OpenLevel
                // below each do one lookup per read.
                return DomainUtil.ItemModelOwner.GetModel<ActivitySwitchModel>(ItemID);
            }
        }

        /// <summary>
        /// 操作类型
        /// </summary>
        public MissionOperationType MissionOperationType
        {
            get
            {
                return Model.MissionOperationType;
            }
        }

        /// <summary>
        /// 开放等级
        /// </summary>
        public int OpenLevel
        {
            get
            {
                return Model.OpenLevel;
            }
        }
    }
}
