/*
 * Mission states are numbered 1 to 6; a default of 0 matches none of them.
 */
namespace bralania.god.mission
{
    public enum MissionState
    {
        LOCK = 1,
        UNLOCK = 2,
        ACCEPTABLE = 3,
        ACCEPTED = 4,
        FINISHED = 5,
        REWARDED = 6,
    }
}
