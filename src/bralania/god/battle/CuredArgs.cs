using bralania.god.battle.eventargs;

namespace bralania.god.battle
{
    /// <summary>
    /// HP restored at the end of a round.
    /// </summary>
    public interface CuredArgs
        : BattlerEventArgs
        , _Cure
        , _OldHP
    {
    }
}
