/*
 * Per-battler events with explicit values 0 to 31. Many effects come as a WILL_ variant paired
 * with a plain one, and hurt, cure and MP events are split by skill or buff source.
 */
namespace bralania.god.battle
{
    public enum BattlerEventType
    {
        ROUND_START = 0,
        ROUND_END = 1,

        ACTION_START = 2,
        ACTION_END = 3,

        ADD_MP_BY_SKILL = 4,
        REDUCE_MP_BY_SKILL = 5,
        ADD_MP_BY_BUFF = 6,
        REDUCE_MP_BY_BUFF = 7,
        /// <summary>
        /// Round-end and next-battle MP gains have their own events, separate from the skill and
        /// buff MP events.
        /// </summary>
        ADD_MP_ROUND_END = 8,
        ADD_MP_BATTLE_NEXT = 9,

        WILL_HURT_BY_SKILL = 10,
        HURT_BY_SKILL = 11,
        WILL_HURT_BY_BUFF = 12,
        HURT_BY_BUFF = 13,

        WILL_CURE_BY_SKILL = 14,
        CURE_BY_SKILL = 15,
        WILL_CURE_BY_BUFF = 16,
        CURE_BY_BUFF = 17,
        CURED = 18,

        BUFF_WILL_WORK = 19,
        BUFF_WORK = 20,
        BUFF_REMOVE = 21,

        WILL_USE_SKILL = 22, //将要释放技能
        USE_SKILL = 23, //释放技能
        USE_SKILL_END = 24, //技能释放结束

        WILL_SKILL_HIT = 25, // 将要受击
        SKILL_HIT = 26, //受击

        REMOVE_START = 27, //死亡尸体移除开始
        REMOVE_END = 28, //死亡尸体移除结束

        DROP_AWARD_BY_SKILL = 29, //技能掉落战利品
        DROP_AWARD_BY_BUFF = 30, //Buff掉落战利品

        AFTER_COUNT_DAMAGE = 31,//伤害计算之后进行技能
    }
}
