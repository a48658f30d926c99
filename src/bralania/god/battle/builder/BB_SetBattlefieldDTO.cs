/*
 * Setting a BattlefieldDTO yields a builder that builds the Battlefield.
 */
using dto;
using bralania.god.common;

namespace bralania.god.battle.builder
{
	public interface BB_SetBattlefieldDTO
    {
        Builder<Battlefield> SetBattlefieldDTO(BattlefieldDTO v);
    }
}
