/*
 * Battle modes with explicit values; 6 and 11 to 19 are unused, and DRAMA is 20.
 */
namespace bralania.god.battle
{
    public enum BattleType
    {
        NORMAL_CAMP = 1,

        ELITE_CAMP = 2,

        LABOR_CAMP = 3,

        COLOSSEO = 4,

        EXPEDITION = 5,

        TOTEM_SECRET = 7,

        DAILY_EXPERIENCE = 8,

        DAILY_HUNTING = 9,

        UNION_WAR = 10,

        DRAMA = 20,
    }
}
