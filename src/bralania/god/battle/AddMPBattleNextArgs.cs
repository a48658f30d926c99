using bralania.god.battle.eventargs;

namespace bralania.god.battle
{
    /// <summary>
    /// MP added when the battle goes on to the next wave.
    /// </summary>
    public interface AddMPBattleNextArgs
        : BattlerEventArgs
        , _AddedMP
        , _OldMP
    {
    }
}
