/*
 * Kinds of recorded battle steps, running from battle creation through rounds, wheels, actions,
 * skills, buffs, HP and MP changes, body removal and dropped awards.
 */
namespace bralania.god.battle
{
    public enum BattleMotionType
    {
        BATTLE_CREATE = 1,
        BATTLE_START = 2,
        BATTLE_END = 3,
        ROUND_START = 4,
        ROUND_END = 5,
        WHEEL_START = 6,
        WHEEL_END = 7,
        ACTION_START = 8,
        ACTION_END = 9,
        SKILL_USE = 10,
        SKILL_END = 11,
        BUFF_WORK = 12,
        BUFF_REMOVE = 13,
        BATTLE_NEXT = 14,
        BATTLE_FINISH = 15,
        SKILL_HIT = 16,
        /// <summary>
        /// Value 17 is unused here: SKILL_HIT is 16 and SKILL_HURT is 18. All values are explicit,
        /// so the gap stays.
        /// </summary>
        SKILL_HURT = 18,
        BUFF_HURT = 19,
        SKILL_CURED = 20,
        BUFF_CURED = 21,
        ALTER_MP = 22,
        PASSAGE_END = 23,
        REMOVE_START = 24,
        REMOVE_END = 25,
        DROP_AWARD_BY_SKILL = 26,
        DROP_AWARD_BY_BUFF = 27,
        CURED = 28,
        SKILL_ALTER_MP = 29,
        BUFF_ALTER_MP = 30,
    }
}
