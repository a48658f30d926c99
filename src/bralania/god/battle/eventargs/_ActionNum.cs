/*
 * Mix-in for event arguments carrying an action number.
 */
namespace bralania.god.battle.eventargs
{
	public interface _ActionNum
	{
        int ActionNum { get; }
    }
}
