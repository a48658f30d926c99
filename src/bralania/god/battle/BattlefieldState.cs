/*
 * Battlefield phases numbered 0 to 3: CREATE, START, END and FINISH.
 */
namespace bralania.god.battle
{
    public enum BattlefieldState
    {
        CREATE = 0,
        START = 1,
        END = 2,
        FINISH = 3,
    }
}
