/*
 * Maps a BattleType to its battle settings. COLOSSEO and UNION_WAR default to auto battle and get
 * a ColosseoBattleFlow; every other type starts manual with a DefaultBattleFlow.
 */
using UnityEngine;
using dto;
using bralania.core;
using bralania.god.basal;
using bralania.god.battlestage;
using bralania.god.module.fighter;
using bralania.god.skill;

namespace bralania.god.battle {
public static class BattleTypes {
	
	public static bool GetDefaultAutoBattleState(this BattleType self) {
		if(self == BattleType.COLOSSEO) {
			return true;
		} else if(self == BattleType.UNION_WAR) {
			return true;
		} else {
			return false;
		}
	}
	
	public static BattleFlow CreateBattleFlow(this BattleType self, Battlefield battlefield, BattleStage stage) {
		BattleFlow ret;
		if(self == BattleType.COLOSSEO) {
			ret = new ColosseoBattleFlow(battlefield, stage);
		} else if(self == BattleType.UNION_WAR) {
			ret = new ColosseoBattleFlow(battlefield, stage);
		} else {
			ret = new DefaultBattleFlow(battlefield, stage);
		}
		return ret;
	}
	
}
}
