/*
 * Head kinds; SYSTEM is 0 and is therefore the default.
 */
namespace bralania.god.player
{
    public enum HeadType
    {
        SYSTEM                      = 0,
        FIGHTER                     = 1,
        TOTEM                       = 2,
    }
}
