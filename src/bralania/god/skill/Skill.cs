/*
 * Declares a live skill: its level, its SkillModel and a passive flag, and it also provides a
 * SkillPO.
 */
using bralania.core;
using bralania.god.basal;

namespace bralania.god.skill
{
    public interface Skill : BasePObjectProvider, Item, PObjectProvider<SkillPO>
    {
        int Level { get; }
        SkillModel Model { get; }

        bool Passive { get; }
    }
}
