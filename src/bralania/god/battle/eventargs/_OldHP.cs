/*
 * Mix-in for event arguments carrying an OldHP value.
 */
namespace bralania.god.battle.eventargs
{
    public interface _OldHP
    {
        int OldHP { get; }
    }
}
