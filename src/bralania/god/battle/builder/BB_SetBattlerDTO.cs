/*
 * Second battler builder step: after the BattlerDTO, the battlefield is set.
 */
using dto;

namespace bralania.god.battle.builder
{
	public interface BB_SetBattlerDTO
    {
        BB_SetBattlefield SetBattlerDTO(BattlerDTO v);
    }
}
