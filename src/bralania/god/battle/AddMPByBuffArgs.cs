using bralania.god.battle.eventargs;

namespace bralania.god.battle
{
    /// <summary>
    /// MP added by a buff.
    /// </summary>
    public interface AddMPByBuffArgs
        : BattlerEventArgs
        , _AddedMP
        , _OldMP
        , _Buff
    {
    }
}
