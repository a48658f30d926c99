/*
 * Level kinds: BOSS = 1 and NORMAL = 2.
 */
namespace bralania.god.campaign
{
    public enum LevelsType
    {
        BOSS=1,
        NORMAL=2,
    }
}
