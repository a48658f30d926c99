/*
 * Mix-in for event arguments carrying the amount of MP added.
 */
namespace bralania.god.battle.eventargs
{
	public interface _AddedMP
    {
        int AddedMP { get; }
    }
}
