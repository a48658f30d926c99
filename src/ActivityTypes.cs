/*
 * Gives each ActivityType two extension checks, IsOpen and IsShowTip, backed by lookup tables of
 * delegates filled once in the static constructor. Each delegate reads current domain state when
 * it is called, so results follow the latest data rather than a snapshot. Most mission-based
 * activities defer to the two helper methods, which consult the mission owner.
 */
using System;
using System.Collections.Generic;
using bralania.god.mission;
using bralania.god.basal;

public static class ActivityTypes
{
    /// <summary>
    /// Types absent from this table are treated as open by IsOpen.
    /// </summary>
    private static Dictionary<ActivityType, Func<bool>> checkOpenMap;
    /// <summary>
    /// Types absent from this table never show a tip.
    /// </summary>
    private static Dictionary<ActivityType, Func<bool>> checkShowTipMap;

    static ActivityTypes()
    {
        checkOpenMap = new Dictionary<ActivityType, Func<bool>>();
        checkShowTipMap = new Dictionary<ActivityType, Func<bool>>();

        // Announcement, sign and fund are always open. Open gift stays open until all its steps
        // are finished, and switch activity depends on whether the switch owner holds a switch.
        checkOpenMap[ActivityType.ANNOUNCEMENT] = () => { return true; };
        checkOpenMap[ActivityType.SIGN] = () => { return true; };
        checkOpenMap[ActivityType.OPEN_GIFT] = () => { return !DomainUtil.OpenGiftOwner.IsAllFinished(); };
        checkOpenMap[ActivityType.LEVEL_GIFT] = () => { return CheckMissionActitityOpen(MissionType.LEVEL_GIFT); };
        checkOpenMap[ActivityType.OS_ENERGY] = () => { return CheckMissionActitityOpen(MissionType.OS_ENERGY); };
        checkOpenMap[ActivityType.OS_CAMPAIGN] = () => { return CheckMissionActitityOpen(MissionType.OS_CAMPAIGN); };
        checkOpenMap[ActivityType.FUND] = () => { return true; };
        checkOpenMap[ActivityType.OS_DAILY_PAY_PLAN] = () => { return CheckMissionActitityOpen(MissionType.OS_DAILY_PAY_PLAN); };
        checkOpenMap[ActivityType.OS_ACCUMULATE_PAY_PLAN] = () => { return CheckMissionActitityOpen(MissionType.OS_ACCUMULATE_PAY_PLAN); };
        checkOpenMap[ActivityType.SWITCH_ACTIVITY] = () => { return DomainUtil.ActivitySwitchOwner.HasSwitch(); };
        checkOpenMap[ActivityType.ENERGY_ACTIVITY] = () => { return CheckMissionActitityOpen(MissionType.ENERGY_FEEDBACK_ACTIVITY); };
        checkOpenMap[ActivityType.DAILY_PAY_PLAN_ACTIVITY] = () => { return CheckMissionActitityOpen(MissionType.DAILY_PAY_PLAN_ACTIVITY); };
        checkOpenMap[ActivityType.ACCUMULATE_PAY_PLAN_ACTIVITY] = () => { return CheckMissionActitityOpen(MissionType.ACCUMULATE_PAY_PLAN_ACTIVITY); };
        checkOpenMap[ActivityType.ACCUMULATE_LOGIN_ACTIVITY] = () => { return CheckMissionActitityOpen(MissionType.ACCUMULATE_LOGIN_ACTIVITY); };
        checkOpenMap[ActivityType.ACCUMULATE_CONSUME_ACTIVITY] = () => { return CheckMissionActitityOpen(MissionType.ACCUMULATE_CONSUME_ACTIVITY); };
        checkOpenMap[ActivityType.OS_ACCUMULATE_CONSUME] = () => { return CheckMissionActitityOpen(MissionType.OS_ACCUMULATE_CONSUME); };
        checkOpenMap[ActivityType.OS_TREASURE_BOX] = () => { return CheckMissionActitityOpen(MissionType.OS_TREASURE_BOX); };
        checkOpenMap[ActivityType.TREASURE_BOX_ACTIVITY] = () => { return CheckMissionActitityOpen(MissionType.TREASURE_BOX_ACTIVITY); };

        // Tips follow each owner's own check: a new announcement, a finished sign or open gift, or
        // an available fund award. Mission activities show a tip when they hold a finished
        // mission, and switch activity never shows one.
        checkShowTipMap[ActivityType.ANNOUNCEMENT] = () => { return DomainUtil.AnnouncementOwner.HasNewAnnounce(); };
        checkShowTipMap[ActivityType.SIGN] = () => { return DomainUtil.SignOwner.HasFinished(); };
        checkShowTipMap[ActivityType.OPEN_GIFT] = () => { return DomainUtil.OpenGiftOwner.HasFinished(); };
        checkShowTipMap[ActivityType.LEVEL_GIFT] = () => { return CheckHasFinishedMission(MissionType.LEVEL_GIFT); };
        checkShowTipMap[ActivityType.OS_ENERGY] = () => { return CheckHasFinishedMission(MissionType.OS_ENERGY); };
        checkShowTipMap[ActivityType.OS_CAMPAIGN] = () => { return CheckHasFinishedMission(MissionType.OS_CAMPAIGN); };
        checkShowTipMap[ActivityType.FUND] = () => { return DomainUtil.FundOwner.HasAward(); };
        checkShowTipMap[ActivityType.OS_DAILY_PAY_PLAN] = () => { return CheckHasFinishedMission(MissionType.OS_DAILY_PAY_PLAN); };
        checkShowTipMap[ActivityType.OS_ACCUMULATE_PAY_PLAN] = () => { return CheckHasFinishedMission(MissionType.OS_ACCUMULATE_PAY_PLAN); };
        checkShowTipMap[ActivityType.SWITCH_ACTIVITY] = () => { return false; };
        checkShowTipMap[ActivityType.ENERGY_ACTIVITY] = () => { return CheckHasFinishedMission(MissionType.ENERGY_FEEDBACK_ACTIVITY); };
        checkShowTipMap[ActivityType.DAILY_PAY_PLAN_ACTIVITY] = () => { return CheckHasFinishedMission(MissionType.DAILY_PAY_PLAN_ACTIVITY); };
        checkShowTipMap[ActivityType.ACCUMULATE_PAY_PLAN_ACTIVITY] = () => { return CheckHasFinishedMission(MissionType.ACCUMULATE_PAY_PLAN_ACTIVITY); };
        checkShowTipMap[ActivityType.ACCUMULATE_CONSUME_ACTIVITY] = () => { return CheckHasFinishedMission(MissionType.ACCUMULATE_CONSUME_ACTIVITY); };
        checkShowTipMap[ActivityType.ACCUMULATE_LOGIN_ACTIVITY] = () => { return CheckHasFinishedMission(MissionType.ACCUMULATE_LOGIN_ACTIVITY); };
        checkShowTipMap[ActivityType.OS_ACCUMULATE_CONSUME] = () => { return CheckHasFinishedMission(MissionType.OS_ACCUMULATE_CONSUME); };
        checkShowTipMap[ActivityType.OS_TREASURE_BOX] = () => { return CheckHasFinishedMission(MissionType.OS_TREASURE_BOX); };
        checkShowTipMap[ActivityType.TREASURE_BOX_ACTIVITY] = () => { return CheckHasFinishedMission(MissionType.TREASURE_BOX_ACTIVITY); };
    }

    /// <summary>
    /// Falls back to true for an unmapped type, so an ActivityType without a rule appears open.
    /// </summary>
    public static bool IsOpen(this ActivityType self)
    {
        if (checkOpenMap.ContainsKey(self))
        {
            return checkOpenMap[self]();
        }
        return true;
    }

    /// <summary>
    /// Falls back to false for an unmapped type.
    /// </summary>
    public static bool IsShowTip(this ActivityType self)
    {
        if (checkShowTipMap.ContainsKey(self))
        {
            return checkShowTipMap[self]();
        }
        return false;
    }

    /// <summary>
    /// A loaded mission pack decides by its own IsOpen. Without a pack, the activity counts as open
    /// if any mission of that type exists, so a held mission opens its tab even before the pack for
    /// that type arrives.
    /// </summary>
    public static bool CheckMissionActitityOpen(MissionType type)
    {
        MissionPack pack = DomainUtil.MissionOwner.GetMissionPack(type);
        if (pack != null)
        {
            return pack.IsOpen();
        }
        return DomainUtil.MissionOwner.HasMissionOfType(type);
    }

    /// <summary>
    /// An activity shows a tip when the mission owner holds a finished mission of that type.
    /// </summary>
    public static bool CheckHasFinishedMission(MissionType type)
    {
        return DomainUtil.MissionOwner.HasFinishedMission(type);
    }
}
