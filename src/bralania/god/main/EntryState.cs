/*
 * Entry states; OFFLINE is 0, so it is the enum's default value.
 */
namespace bralania.god.main
{
    public enum EntryState
    {
        OFFLINE = 0,
        ONLINE = 1,
        MAINTAIN = 2,
    }
}
