/*
 * Mix-in for event arguments carrying an OldMP value.
 */
namespace bralania.god.battle.eventargs
{
    public interface _OldMP
    {
        int OldMP { get; }
    }
}
