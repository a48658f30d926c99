/*
 * Categories where NORMAL is 0, so the default value is NORMAL, not SKILL.
 */
namespace bralania.god.skill
{
    public enum SkillCategory
    {
        SKILL                     = 1,
        NORMAL                    = 0,
    }

}
