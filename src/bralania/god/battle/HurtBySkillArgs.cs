using bralania.god.battle.eventargs;

namespace bralania.god.battle
{
    /// <summary>
    /// HP lost to a skill bout.
    /// </summary>
    public interface HurtBySkillArgs
        : BattlerEventArgs
        , _Harm
        , _ImmHarm
        , _InjuredType
        , _OldHP
        , _Firer
        , _Bout
    {
    }
}
