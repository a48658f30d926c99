/*
 * Mix-in for event arguments carrying the amount of MP reduced.
 */
namespace bralania.god.battle.eventargs
{
    public interface _ReducedMP
    {
        int ReducedMP { get; }
    }
}
