/*
 * Level states LOCK, PASS, NORMAL and AWARDED, numbered 1 to 4.
 */
namespace bralania.god.campaign
{
    public enum LevelsState
    {
        LOCK=1,
        PASS=2,
        NORMAL=3,
        AWARDED=4,
    }
}
