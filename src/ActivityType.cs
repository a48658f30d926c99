/// <summary>
/// Tabs of the activity view. ActivityModel parses it by name, so the numbers are only local.
/// </summary>
public enum ActivityType
{
    ANNOUNCEMENT = 1,
    SIGN = 2,
    OPEN_GIFT = 3,
    LEVEL_GIFT = 4,
    OS_ENERGY = 5,
    OS_CAMPAIGN = 6,
    FUND = 7,
    OS_DAILY_PAY_PLAN = 8,
    OS_ACCUMULATE_PAY_PLAN = 9,
    SWITCH_ACTIVITY = 10,
    ENERGY_ACTIVITY = 11,
    DAILY_PAY_PLAN_ACTIVITY = 12,
    ACCUMULATE_PAY_PLAN_ACTIVITY = 13,
    ACCUMULATE_LOGIN_ACTIVITY = 14,
    ACCUMULATE_CONSUME_ACTIVITY = 15,
    OS_ACCUMULATE_CONSUME = 16,
    OS_TREASURE_BOX = 17,
    TREASURE_BOX_ACTIVITY = 18,
}
