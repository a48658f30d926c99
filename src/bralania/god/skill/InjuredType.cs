/*
 * Injury kinds are numbered 0 to 3; NORMAL is 0 and so is the default.
 */
namespace bralania.god.skill
{
    public enum InjuredType
    {
        NORMAL                      = 0,
        IMM                         = 1,
        SHIELD                      = 2,
        ALLEVIATE                   = 3,
    }
}
