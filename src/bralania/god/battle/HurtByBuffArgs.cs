using bralania.god.battle.eventargs;

namespace bralania.god.battle
{
    /// <summary>
    /// HP lost to a buff.
    /// </summary>
    public interface HurtByBuffArgs
        : BattlerEventArgs
        , _Harm
        , _OldHP
        , _Buff
    {
    }
}
