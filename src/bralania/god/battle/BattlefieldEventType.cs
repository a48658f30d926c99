/*
 * Battlefield events from creation to finish, with explicit values 0 to 9; WILL_ROUND_END (6)
 * comes just before ROUND_END (7).
 */
namespace bralania.god.battle
{
    public enum BattlefieldEventType
    { 
        BATTLE_CREATED = 0,
        BATTLE_NEXT = 1,
        BATTLE_START = 2,
        ROUND_START = 3,
        WHEEL_START = 4,
        WHEEL_END = 5,
        WILL_ROUND_END = 6,
        ROUND_END = 7,
        BATTLE_END = 8,
        BATTLE_FINISH = 9,
    }
}
