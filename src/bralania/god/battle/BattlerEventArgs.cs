namespace bralania.god.battle
{
    /// <summary>
    /// Marker of every battler event argument; the event carries it and listeners cast it to the interface of their event.
    /// </summary>
    public interface BattlerEventArgs
    {
    }
}
