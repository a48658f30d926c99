/*
 * Defines OnlineType, numbered 1 to 5, and ServerType, where ONLINE is 0 and TEST is implicitly 1.
 */
namespace bralania.god.main
{
    public enum OnlineType
    {
        IDLE = 1,
        SMOOTH = 2,
        BUSY = 3,
        FULL = 4,
        NEW = 5
    }

    public enum ServerType
    {
        ONLINE = 0,
        TEST,
    }
}
