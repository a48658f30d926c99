/*
 * Builds a fixed two-camp BattlefieldDTO and starts it through LocalBattleService. Each camp has
 * one team with one formation. The attackers field four battlers at slots 0, 2, 3 and 4, the
 * defenders three at slots 0, 2 and 3, and each battler carries one level-1 skill chosen by camp.
 */
using UnityEngine;
using dto;
using bralania.god.basal;
using bralania.god.battlestage;
using System;
using System.Collections.Generic;

namespace bralania.god.battle {
public static class TestBattleCreater {
	public static void Create() {
		Func<BattlefieldDTO> CreateBattlefieldDTO = () => {
			var ret = new BattlefieldDTO();
			ret.battlefieldID = 1001;
			ret.battleType = (int)BattleType.NORMAL_CAMP;
			ret.battleTeamList = new List<BattleTeamDTO>();
			// Every CreateBattlerDTO call shares this counter through the closure, so the
			// attackers get IDs 1 to 4 and the defenders continue with 5 to 7.
			long lastBattlerID = 0;
			Func<Camp, BattleSkillDTO> CreateSkillDTO = (camp) => {
				var skill = new BattleSkillDTO();
				skill.level = 1;
				if(camp == Camp.ATTACK) {
					skill.itemID = 1015000001;
				} else {
					skill.itemID = 1015000002;
				}
				return skill;
			};
			Func<long, int, Camp, BattlerDTO> CreateBattlerDTO = (id, index, camp) => {
				var battler = new BattlerDTO();
				battler.fighterType = (int)FighterType.GENERAL;
				// Every battler starts at 550 of 1000 HP.
				battler.hp = 550;
				battler.maxHP = 1000;
				battler.name = "测试战斗者-" + id;
				battler.index = index;
				if(camp == Camp.ATTACK) {
					battler.itemID = 1013000001;
				} else {
					battler.itemID = 1028000000;
				}
				battler.level = 1;
				// Attack speed falls as the ID rises: attacker 1 gets 999 and defender 7 gets 993.
				battler.attackSpeed = 1000 - (int)id;
				battler.skillList = new List<BattleSkillDTO>();
				battler.skillList.Add(CreateSkillDTO(camp));
				return battler;
			};
			Func<Camp, BattleFormationDTO> CreateFormationDTO = (camp) => {
				var formation = new BattleFormationDTO();
				formation.playerID = 1;
				formation.battlerList = new List<BattlerDTO>();
				formation.battlerList.Add(CreateBattlerDTO(++lastBattlerID, 0, camp));
				formation.battlerList.Add(CreateBattlerDTO(++lastBattlerID, 2, camp));
				formation.battlerList.Add(CreateBattlerDTO(++lastBattlerID, 3, camp));
				if(camp == Camp.ATTACK) {
					formation.battlerList.Add(CreateBattlerDTO(++lastBattlerID, 4, camp));
				}
				return formation;
			};
			Func<Camp, BattleTeamDTO> CreateBattleTeamDTO = (camp) => {
				var team = new BattleTeamDTO();
				team.camp = (int)camp;
				team.formationList = new List<BattleFormationDTO>();
				team.formationList.Add(CreateFormationDTO(camp));
				return team;
			};
			ret.battleTeamList.Add(CreateBattleTeamDTO(Camp.ATTACK));
			ret.battleTeamList.Add(CreateBattleTeamDTO(Camp.DEFEND));
			return ret;
		};
		BattlefieldDTO battlefieldDTO = CreateBattlefieldDTO();
		LocalBattleService service = God.GetService<LocalBattleService>();
		// CreateBattle ignores this DTO if a battle is already open.
		service.CreateBattle(battlefieldDTO);
	}
}
}
