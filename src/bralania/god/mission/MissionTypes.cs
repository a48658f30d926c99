/*
 * Classifies mission types for reward display. relateMap groups related types under DAILY and
 * GOAL, and a fixed list names the types that show goods rewards. Only DAILY and GOAL have related
 * lists, so GetRelateTypeList throws KeyNotFoundException for any other type.
 */
using System;
using System.Collections.Generic;

namespace bralania.god.mission
{
    public static class MissionTypes
    {
        /// <summary>
        /// 关系数据
        /// 
        /// key:  MissionType
        /// value: 与其相关的MissionType
        /// </summary>
        private static Dictionary<MissionType, List<MissionType>> relateMap;

        /// <summary>
        /// 需要显示物品奖励的任务类型列表
        /// </summary>
        private static List<MissionType> showGoodsRewardTypeList;

        static MissionTypes()
        {
            relateMap = new Dictionary<MissionType, List<MissionType>>();
            // Holds fourteen types, searched by a linear Contains on each check.
            showGoodsRewardTypeList = new List<MissionType>
            {
                 MissionType.LEVEL_GIFT, MissionType.ENERGY_FEEDBACK_ACTIVITY, MissionType.OS_CAMPAIGN,
                 MissionType.DAILY_PAY_PLAN_ACTIVITY, MissionType.ACCUMULATE_PAY_PLAN_ACTIVITY,
                 MissionType.ACCUMULATE_CONSUME_ACTIVITY, MissionType.ACCUMULATE_LOGIN_ACTIVITY, MissionType.OS_ACCUMULATE_PAY_PLAN,
                 MissionType.OS_DAILY_PAY_PLAN, MissionType.OS_ENERGY, MissionType.OS_ACCUMULATE_CONSUME,
                 MissionType.OS_TREASURE_BOX,MissionType.PAY_PLAN_ACTIVITY,MissionType.TREASURE_BOX_ACTIVITY
            };
            // Each group includes its own key type, so DAILY counts as related to itself.
            relateMap[MissionType.DAILY] = new List<MissionType>
            {
                MissionType.DAILY,
                MissionType.CARD,
                MissionType.MEAL
            };

            relateMap[MissionType.GOAL] = new List<MissionType>
            {
                 MissionType.GOAL
            };
        }

        public static List<MissionType> GetRelateTypeList(this MissionType self)
        {
            return relateMap[self];
        }

        /// <summary>
        /// 判断是否要显示军团技能奖励
        /// </summary>
        public static bool CheckNeedToShowCommonMissionReward(this MissionType type)
        {
            // True only for DAILY, CARD and MEAL. For example, CARD is in the DAILY group and
            // returns true.
            return MissionType.DAILY.GetRelateTypeList().Contains(type);
        }

        /// <summary>
        /// 判断是否要显示物品奖励
        /// </summary>
        public static bool CheckNeedToShowGoodsMissionReward(this MissionType type)
        {
            // True for GOAL or any of the fourteen listed types. For example, MEAL is in neither,
            // so it returns false.
            return (MissionType.GOAL.GetRelateTypeList().Contains(type)) || showGoodsRewardTypeList.Contains(type);
        }
    }
}
