using bralania.god.battle.eventargs;

namespace bralania.god.battle
{
    /// <summary>
    /// MP taken away by a buff.
    /// </summary>
    public interface ReducedMPByBuffArgs
        : BattlerEventArgs
        , _ReducedMP
        , _OldMP
        , _Buff
    {
    }
}
