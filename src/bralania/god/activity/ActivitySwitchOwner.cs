/*
 * Keeps pushed switches in two forms: a list in the order they arrive, and a map from ItemID to
 * switch. Lookups go through the map. The list methods filter on IsOpen at the current server time
 * and order the results by OpenTime.
 */
using System;
using System.Collections.Generic;

namespace bralania.god.activity
{
    /// <summary>
    /// 功能开关管理员
    /// </summary>
    class ActivitySwitchOwner
    {
        /// <summary>
        /// 推送列表
        /// </summary>
        private List<ActivitySwitch> list = new List<ActivitySwitch>();

        /// <summary>
        /// 功能开关映射
        /// </summary>
        private Dictionary<int, ActivitySwitch> activitySwitchMap = new Dictionary<int, ActivitySwitch>();

        /// <summary>
        /// 增加一个功能推送
        /// </summary>
        /// <param name="switchInfo"></param>
        public void AddSwitch(ActivitySwitch switchInfo)
        {
            list.Add(switchInfo);
            // The map uses the indexer, so a second switch with the same ItemID replaces the first
            // in the map. The list still holds both.
            activitySwitchMap[switchInfo.ItemID] = switchInfo;
        }

        /// <summary>
        /// 获取某个功能推送
        /// </summary>
        /// <param name="itemID"></param>
        /// <returns></returns>
        public ActivitySwitch GetActivitySwitch(int itemID)
        {
            // Returns null instead of throwing when no switch was added for this ItemID.
            if (activitySwitchMap.ContainsKey(itemID))
            {
                return activitySwitchMap[itemID];
            }
            return null;
        }

        /// <summary>
        /// 获取开启的推送列表
        /// </summary>
        /// <returns></returns>
        public List<ActivitySwitch> GetSwitchList()
        {
            //进行开启逻辑排序
            list.Sort(delegate(ActivitySwitch x, ActivitySwitch y)
            {
                // Sorts the owner's own list in place and returns that same list, not a copy.
                // Changes a caller makes to it change the owner's state.
                return x.OpenTime.CompareTo(y.OpenTime);
            });

            return list;
        }

        /// <summary>
        /// 获取开启的推送列表
        /// </summary>
        /// <returns></returns>
        public List<ActivitySwitch> GetOpenSwitchList()
        {
            // A new list is built here, so sorting it leaves the stored order untouched. Each
            // switch calls IsOpen once.
            List<ActivitySwitch> retList = new List<ActivitySwitch>();
            foreach (ActivitySwitch swit in list)
            {
                if (swit.IsOpen())
                {
                    retList.Add(swit);
                }
            }

            //进行开启逻辑排序
            retList.Sort(delegate(ActivitySwitch x, ActivitySwitch y)
            {
                return x.OpenTime.CompareTo(y.OpenTime);
            });

            return retList;
        }

        /// <summary>
        /// 当前是否有推送
        /// </summary>
        /// <returns></returns>
        public bool HasSwitch()
        {
            // Returns at the first switch that is open right now. An empty list gives false.
            if (list.Count > 0)
            {
                foreach (ActivitySwitch model in list)
                {
                    if (model.IsOpen())
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// 清除
        /// </summary>
        public void Clear()
        {
            // Only the list is emptied. The map keeps its entries, so GetActivitySwitch can still
            // return switches added before Clear.
            list.Clear();
        }
    }
}
