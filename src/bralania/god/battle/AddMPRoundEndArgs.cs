using bralania.god.battle.eventargs;

namespace bralania.god.battle
{
    /// <summary>
    /// MP added at the end of a round.
    /// </summary>
    public interface AddMPRoundEndArgs
        : BattlerEventArgs
        , _AddedMP
        , _OldMP
    {
    }
}
