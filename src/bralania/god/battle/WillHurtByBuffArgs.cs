using bralania.god.battle.eventargs;

namespace bralania.god.battle
{
    /// <summary>
    /// A buff is about to take HP.
    /// </summary>
    public interface WillHurtByBuffArgs
        : BattlerEventArgs
        , _Harm
        , _Buff
    {
    }
}
