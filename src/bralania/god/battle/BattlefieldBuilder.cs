/*
 * Turns a BattlefieldDTO into a GodBattlefield. Each team DTO becomes a BattleTeam, each formation
 * gets a zero-based index within its team, and each battler is built through BattlerBuilder.
 * Create hands out only the BB_SetBattlefieldDTO interface, so SetBattlefieldDTO must be called
 * before Build can be reached.
 */
using dto;
using bralania.god.battle.builder;
using bralania.god.common;
using bralania.god.skill;
using UnityEngine;

namespace bralania.god.battle {
public sealed class BattlefieldBuilder :
	BB_SetBattlefieldDTO,
	Builder<Battlefield> {

	private BattlefieldDTO battlefieldDTO;
	
	public BattlefieldBuilder() {}

	Builder<Battlefield> BB_SetBattlefieldDTO.SetBattlefieldDTO(BattlefieldDTO v) {
		this.battlefieldDTO = v;
		return this;
	}

	Battlefield Builder<Battlefield>.Build() {
		GodBattlefield battlefield = new GodBattlefield();
		battlefield.battlefieldID = battlefieldDTO.battlefieldID;
		battlefield.type = (BattleType)battlefieldDTO.battleType;
		foreach(BattleTeamDTO ttDTO in battlefieldDTO.battleTeamList) {
			BattleTeam battleTeam = new BattleTeam((Camp)ttDTO.camp, ttDTO.teamID);
			int fmIndex = 0;
			foreach(BattleFormationDTO fmDTO in ttDTO.formationList) {
				BattleFormation formation = new BattleFormation(battlefield, battleTeam.Camp, fmIndex ++, fmDTO.formationID);
				foreach(BattlerDTO rbDTO in fmDTO.battlerList) {
					Battler battler = BattlerBuilder.Create()
						.SetFormation(formation)
						.SetBattlerDTO(rbDTO)
						.SetBattlefield(battlefield)
						.Build();
					// AddBattler returns false for an occupied position, and that battler is left
					// out of the formation.
					formation.AddBattler(battler);
				}
				if(fmDTO.totem != null) {
					Battler totem = BattlerBuilder.Create()
						.SetFormation(formation)
						.SetBattlerDTO(fmDTO.totem)
						.SetBattlefield(battlefield)
						.Build();
					// The totem goes in after the regular battlers, so it is dropped if a battler
					// already holds its cell.
					formation.AddBattler(totem);
				}
				battleTeam.AddFormation(formation);
			}
			// Any camp other than ATTACK becomes the defend team, and a later team of the same
			// camp replaces an earlier one.
			if(battleTeam.Camp == Camp.ATTACK) {
				battlefield.attackTeam = battleTeam;
			} else {
				battlefield.defendTeam = battleTeam;
			}
		}
		return battlefield;
	}
	
	public static BB_SetBattlefieldDTO Create() {
		return new BattlefieldBuilder();
	}
}
}
