/*
 * Maps a skill's type to the object that fires it. Each call builds a new firer, so two skills of
 * the same type never share one.
 */
using System;
using bralania.god.battle;

namespace bralania.god.skill
{
    public static class SkillTypes
    {
        /// <summary>
        /// Each skill type has its own firer; an unknown type throws.
        /// </summary>
        public static SkillFirer CreateFirer(this SkillType self)
        {
            switch (self)
            {
                case SkillType.NOMAL: return new NomalSkillFirer();
                case SkillType.MP_REVERT: return new MPRevertSkillFirer();
                case SkillType.HP_REVERT: return new HPRevertSkillFirer();
                case SkillType.HP_REVERT_DIE: return new HPRevertDieSkillFirer();
                default: throw new ArgumentException("未知技能类型:" + self);
            }
        }
    }
}
