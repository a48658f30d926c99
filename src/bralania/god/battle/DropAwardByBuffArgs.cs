using bralania.god.battle.eventargs;

namespace bralania.god.battle
{
    /// <summary>
    /// Awards dropped by a battler hurt by a buff.
    /// </summary>
    public interface DropAwardByBuffArgs
        : BattlerEventArgs
        , _DropAwardList
        , _Buff
    {
    }
}
