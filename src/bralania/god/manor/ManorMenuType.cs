/*
 * Numbers the manor menu entries from 1 to 17 with no gaps.
 */
namespace bralania.god.manor
{
    /// <summary>
    /// An uninitialised field holds 0, which matches no member here; casting an int outside 1 to 17
    /// gives an unnamed value, not an error.
    /// </summary>
    public enum ManorMenuType:int
    {
        WARE = 1,
        TOTEM                   = 2,
        GENERAL                 = 3,
        BACKPACK                = 4,
        ACTIVITY                = 5,
        TARGET                  = 6,
        LIVELY                  = 7,
        RANK                    = 8,
        UNION_FEAST             = 9,
        FIRST_CHARGE            = 10,
        FUND                    = 11,
        UNION_WAR               = 12,
        CHARGE                  = 13,
        LOGIN                   = 14,
        OS_ACCUMULATE_PAY_PLAN  = 15,
        OS_PREFERENTIAL_PAY_PLAN= 16,
        TIME_LIMIT_RANK         = 17,
    }
}
