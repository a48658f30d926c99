/*
 * Caches missions for each MissionType in nested dictionaries keyed by item ID, and keeps one
 * MissionPack per type. GetMissionMap creates a type's map the first time it is asked for, so a
 * type lookup always returns a dictionary and never null. Lookups by item ID alone, such as
 * HasMission, GetMission and DelectMission, first find the mission type through the item's
 * MissionModel from ItemModelOwner. Overdue missions are refused on add and left out of lists, but
 * any already cached stay in the map until they are removed. The comparers put finished missions
 * first, then order by priority or item ID.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace bralania.god.mission
{
    /// <summary>
    /// 任务缓存
    /// </summary>
    internal class MissionOwner
    {
        /// <summary>
        /// 任务集合
        /// </summary>
        private Dictionary<MissionType, Dictionary<int, Mission>> missionTypeMap = new Dictionary<MissionType, Dictionary<int, Mission>>();

        /// <summary>
        /// 任务包集合
        /// </summary>
        private Dictionary<MissionType, MissionPack> missionPackMap = new Dictionary<MissionType, MissionPack>();

        public MissionOwner()
        {

        }

        /// <summary>
        /// 添加任务
        /// </summary>
        /// <param name="mission"></param>
        public void AddMission(Mission mission)
        {
            // A mission already cached under the same item ID is kept and the new one is ignored,
            // so re-adding never replaces an entry.
            if (!mission.IsOverdue() && !GetMissionMap(mission.MissionType).ContainsKey(mission.ItemID))
            {
                GetMissionMap(mission.MissionType).Add(mission.ItemID, mission);
            }
        }

        /// <summary>
        /// 删除任务
        /// </summary>
        /// <param name="itemID"></param>
        public void DelectMission(int itemID)
        {
            MissionModel model = GetMissionModelByItemID(itemID);
            // Dictionary.Remove returns false for an ID that is not present, so deleting an
            // uncached mission does nothing.
            GetMissionMap(model.GetMissionType()).Remove(itemID);
        }

        /// <summary>
        /// 是否持有任务
        /// </summary>
        /// <param name="itemID"></param>
        /// <returns></returns>
        public bool HasMission(int itemID) 
        {
            // The type comes from the model, while AddMission files a mission under
            // mission.MissionType, so a lookup only finds entries where the two types match.
            return GetMissionMap(GetMissionModelByItemID(itemID).GetMissionType()).ContainsKey(itemID);
        }

        /// <summary>
        /// 根据模型ID 获取任务Modle
        /// </summary>
        /// <param name="itemID"></param>
        /// <returns></returns>
        private MissionModel GetMissionModelByItemID(int itemID) 
        {
            return GetItemModelOwner().GetModel<MissionModel>(itemID);
        }

        /// <summary>
        /// 获取该任务类型
        /// </summary>
        /// <param name="itemID"></param>
        /// <returns></returns>
        public Mission GetMission(int itemID)
        {
            if (HasMission(itemID)) 
            {
                return GetMissionMap(GetMissionModelByItemID(itemID).GetMissionType())[itemID];
            }
            return null;
        }

        /// <summary>
        /// 获取某类型任务列表
        /// </summary>
        /// <param name="type">任务类型</param>
        public List<Mission> GetMissionList(MissionType type)
        {
            List<Mission> result = new List<Mission>();
            Dictionary<int, Mission> typeMap = GetMissionMap(type);
            foreach (Mission mission in typeMap.Values) 
            {
                // Overdue missions stay in the map and are only left out of the returned list.
                if (!mission.IsOverdue())
                {
                    result.Add(mission);
                }
            }
            return result;     
        }

        /// <summary>
        /// 获取某类型任务字典
        /// </summary>
        /// <param name="type">任务类型</param>
        public Dictionary<int, Mission> GetMissionMap(MissionType type)
        {
            if (!missionTypeMap.ContainsKey(type))
            {
                // The empty map is stored before it is returned, so callers such as AddMission can
                // add to the result directly and the entry persists in the cache.
                missionTypeMap.Add(type, new Dictionary<int, Mission>());
            }
            return missionTypeMap[type];
        }

        /// <summary>
        /// 添加任务包
        /// </summary>
        /// <param name="pack"></param>
        public void AddMissionPack(MissionPack pack)
        {
            if (missionPackMap.ContainsKey(pack.MissionType))
            {
                // One pack is kept per type, and the most recently added pack replaces the earlier
                // one.
                missionPackMap.Remove(pack.MissionType);
            }
            missionPackMap.Add(pack.MissionType, pack);
        }
        /// <summary>
        /// 获取任务包
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public MissionPack GetMissionPack(MissionType type)
        {
            // Returns null when no pack has been added for the type.
            return missionPackMap.ContainsKey(type) ? missionPackMap[type] : null;
        }

        /// <summary>
        /// 获取模型管理器
        /// </summary>
        /// <returns></returns>
        private bralania.god.basal.ItemModelOwner GetItemModelOwner()
        {
            return God.GetDomain<bralania.god.basal.ItemModelOwner>(typeof(bralania.god.basal.ItemModelOwner));
        }

        /// <summary>
        /// 清空任务
        /// </summary>
        /// <param name="type"></param>
        public void ClearMissions(MissionType type)
        {
            GetMissionMap(type).Clear();
        }

        /// <summary>
        /// 清空所有任务
        /// </summary>
        public void ClearAllMissions()
        {
            // Clears the mission maps only; packs in missionPackMap remain.
            missionTypeMap.Clear();
        }

        /// <summary>
        /// 移除任务
        /// </summary>
        /// <param name="mission"></param>
        public void RemoveMission(Mission mission)
        {
            GetMissionMap(mission.MissionType).Remove(mission.ItemID);
        }

        /// <summary>
        /// 有无完成的任务
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public bool HasFinishedMission(MissionType type)
        {
            // Goes through GetMissionList, so a finished mission that is overdue does not count.
            List<Mission> missions = GetMissionList(type);
            foreach (Mission mission in missions)
            {
                if (mission.Finished)
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// 有无完成的任务
        /// </summary>
        /// <param name="typeList"></param>
        /// <returns></returns>
        public bool HasFinishedMission(List<MissionType> typeList)
        {
            foreach (MissionType type in typeList)
            {
                // Returns true at the first type that has a finished mission; an empty list gives
                // false.
                if (HasFinishedMission(type))
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// 任务map 是否为空
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public bool HasMissionOfType(MissionType type)
        {
            // Counts the raw map, so overdue missions not yet removed count too, and a call for a
            // new type also creates its empty map.
            return GetMissionMap(type).Count > 0;
        }
    }

    /// <summary>
    /// 公共任务类比较器
    /// </summary>
    public class CommonMissionComparer : IComparer<Mission>
    {
        public int Compare(Mission a, Mission b)
        {
            // When both missions are finished, or neither is, the lower Priority sorts first. When
            // only one is finished, that one comes first: with a finished and b unfinished, the
            // result is 0 - 1 = -1, so a goes before b.
            if (a.Finished && b.Finished)
            {
                return a.Priority - b.Priority;
            }
            else if (a.Finished || b.Finished)
            {
                return Convert.ToInt32(b.Finished) - Convert.ToInt32(a.Finished);
            }
            return a.Priority - b.Priority;
        }   
    }

    /// <summary>
    /// 活动类比较器
    /// </summary>
    public class ActivityMissionComparer : IComparer<Mission>
    {
        /// <summary>
        /// 比较器
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <returns></returns>
        public int Compare(Mission a, Mission b)
        {
            if (a.Finished && b.Finished)
            {
                // Uses the same finished-first rule as CommonMissionComparer, but breaks ties by
                // ascending ItemID instead of Priority.
                return a.ItemID - b.ItemID;
            }
            else if (a.Finished || b.Finished)
            {
                return Convert.ToInt32(b.Finished) - Convert.ToInt32(a.Finished);
            }
            return a.ItemID - b.ItemID;
        }
    }

    /// <summary>
    /// 任务Model比较器
    /// </summary>
    public class ActivityMissionModelComparer : IComparer<MissionModel>
    {
        /// <summary>
        /// 比较器
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <returns></returns>
        public int Compare(MissionModel a, MissionModel b)
        {
            // Orders mission models by ascending item ID, with no finished state involved.
            return a.ItemID - b.ItemID;
        }
    }
}
