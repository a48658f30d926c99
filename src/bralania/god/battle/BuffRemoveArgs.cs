using bralania.god.battle.eventargs;

namespace bralania.god.battle
{
    /// <summary>
    /// A buff has been removed from its holder.
    /// </summary>
    public interface BuffRemoveArgs
        : BattlerEventArgs
        , _Buff
    {
    }
}
