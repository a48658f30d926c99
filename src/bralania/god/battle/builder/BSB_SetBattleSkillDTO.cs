/*
 * Setting a BattleSkillDTO yields a builder that builds the BattleSkill.
 */
using dto;
using bralania.god.common;

namespace bralania.god.battle.builder
{
	public interface BSB_SetBattleSkillDTO
    {
        Builder<BattleSkill> SetBattleSkillDTO(BattleSkillDTO v);
    }
}
