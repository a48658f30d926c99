using bralania.god.battle.eventargs;

namespace bralania.god.battle
{
    /// <summary>
    /// HP restored by a buff.
    /// </summary>
    public interface CureByBuffArgs
        : BattlerEventArgs
        , _Cure
        , _OldHP
        , _Buff
    {
    }
}
