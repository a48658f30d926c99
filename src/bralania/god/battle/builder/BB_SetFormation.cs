/*
 * First battler builder step: formation, then BattlerDTO, then battlefield.
 */
namespace bralania.god.battle.builder
{
	public interface BB_SetFormation
    {
        BB_SetBattlerDTO SetFormation(BattleFormation v);
    }
}
