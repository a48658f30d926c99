using bralania.god.battle.eventargs;

namespace bralania.god.battle
{
    /// <summary>
    /// HP restored by a skill bout.
    /// </summary>
    public interface CureBySkillArgs
        : BattlerEventArgs
        , _Cure
        , _OldHP
        , _Firer
        , _Bout
    {
    }
}
