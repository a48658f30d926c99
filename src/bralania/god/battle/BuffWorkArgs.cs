using bralania.god.battle.eventargs;

namespace bralania.god.battle
{
    /// <summary>
    /// A buff has started to work on its holder.
    /// </summary>
    public interface BuffWorkArgs
        : BattlerEventArgs
        , _Buff
    {
    }
}
