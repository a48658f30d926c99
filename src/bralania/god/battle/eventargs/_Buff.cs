/*
 * Mix-in exposing the battle buff; BuffWillWorkArgs extends it.
 */
namespace bralania.god.battle.eventargs
{
	public interface _Buff
    {
        BattleBuff Buff { get; }
    }
}
