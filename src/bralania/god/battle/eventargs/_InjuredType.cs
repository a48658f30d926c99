/*
 * Mix-in exposing the InjuredType; WillHurtBySkillArgs extends it.
 */
using bralania.god.skill;

namespace bralania.god.battle.eventargs
{
    public interface _InjuredType
    {
        InjuredType InjuredType { get; }
    }
}
