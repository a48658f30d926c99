/*
 * Mix-in exposing the Immbuff flag; BuffWillWorkArgs extends it.
 */
namespace bralania.god.battle.eventargs
{
	public interface _ImmBuff
	{
        bool Immbuff { get; }
	}
}
