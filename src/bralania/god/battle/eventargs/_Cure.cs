/*
 * Mix-in for event arguments carrying a cure amount.
 */
namespace bralania.god.battle.eventargs
{
	public interface _Cure
    {
        int Cure { get; }
    }
}
