using bralania.god.battle.eventargs;

namespace bralania.god.battle
{
    /// <summary>
    /// A skill is used; ActionNum is the place of this action in the round.
    /// </summary>
    public interface UseSkillArgs
        : BattlerEventArgs
        , _Firer
        , _ActionNum
    {
    }
}
