using bralania.god.battle.eventargs;

namespace bralania.god.battle
{
    /// <summary>
    /// A skill bout has judged its hit on the target.
    /// </summary>
    public interface SkillHitArgs
        : BattlerEventArgs
        , _Firer
        , _Bout
    {
    }
}
