/*
 * Skill types are numbered 1 to 4; 0 names none.
 */
namespace bralania.god.skill
{
    public enum SkillType : int
    {
        NOMAL = 1,
        MP_REVERT = 2,//恢复MP
        HP_REVERT = 3,//恢复HP
        HP_REVERT_DIE = 4,//恢复死亡单位的HP
    }
}
