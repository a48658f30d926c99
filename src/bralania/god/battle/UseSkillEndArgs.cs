using bralania.god.battle.eventargs;

namespace bralania.god.battle
{
    /// <summary>
    /// A skill use has ended.
    /// </summary>
    public interface UseSkillEndArgs
        : BattlerEventArgs
        , _Firer
    {
    }
}
