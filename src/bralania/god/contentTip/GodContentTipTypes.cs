using System;
using System.Collections.Generic;
using bralania.god.mission;

namespace bralania.god.contentTip
{
    /// <summary>
    /// Whether the red point of a tip type shows. A type named like an activity tab asks that tab;
    /// mail, missions, arena records and chat ask their owners; any other type reads the flag kept
    /// in LocalData under its name (as the campaign box items write it).
    /// </summary>
    static class GodContentTipTypes
    {
        private static Dictionary<ContentTipType, Func<bool>> checkShowTipMap;

        static GodContentTipTypes()
        {
            checkShowTipMap = new Dictionary<ContentTipType, Func<bool>>();
            checkShowTipMap[ContentTipType.MAIL] = () => { return DomainUtil.MailOwner.IsShowTip(); };
            checkShowTipMap[ContentTipType.DAILY_MISSION] = () => { return DomainUtil.MissionOwner.HasFinishedMission(MissionType.DAILY); };
            checkShowTipMap[ContentTipType.GOAL_MISSION] = () => { return DomainUtil.MissionOwner.HasFinishedMission(MissionType.GOAL); };
            checkShowTipMap[ContentTipType.COLOSSEO] = () => { return DomainUtil.ColosseoRecordOwner.HasNewRecord(); };
            checkShowTipMap[ContentTipType.CHAT] = () => { return DomainUtil.ChatChannelOwner.HasNewMessage(ChatChannelType.PERSON); };
            checkShowTipMap[ContentTipType.UNION_WAR_CHAT] = () => { return DomainUtil.ChatChannelOwner.HasNewMessage(ChatChannelType.UNION_WAR); };
            checkShowTipMap[ContentTipType.ACTIVITY] = () =>
            {
                foreach (ActivityType type in Enums.GetValues<ActivityType>())
                {
                    if (type.IsOpen() && type.IsShowTip())
                    {
                        return true;
                    }
                }
                return false;
            };
            foreach (ActivityType type in Enums.GetValues<ActivityType>())
            {
                ActivityType activityType = type;
                checkShowTipMap[Enums.ToEnum<ContentTipType>(Enums.GetName(activityType))] = () => { return activityType.IsShowTip(); };
            }
        }

        public static bool IsShowTip(ContentTipType type)
        {
            Func<bool> check;
            if (checkShowTipMap.TryGetValue(type, out check))
            {
                return check();
            }
            return Convert.ToBoolean(God.LocalData.GetString(Enums.GetName(type), bool.FalseString));
        }
    }
}
