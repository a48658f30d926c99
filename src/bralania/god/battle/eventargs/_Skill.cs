/*
 * Mix-in exposing the BattleSkill; several argument interfaces in this namespace extend it.
 */
namespace bralania.god.battle.eventargs
{
    public interface _Skill
    {
        BattleSkill Skill { get; }
    }
}
