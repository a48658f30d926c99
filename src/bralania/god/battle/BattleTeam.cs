/*
 * Keeps one camp's formations in order and steps through them one at a time. A cursor that starts
 * before the first formation is advanced by NextFormation and read by CurrFormation. Live and
 * enumeration cover all formations regardless of the cursor.
 */
using System;
using System.Collections.Generic;
using dto;
using bralania.god.module.fighter;

namespace bralania.god.battle {
/// 一队人马,多个Formation
public class BattleTeam : System.IDisposable, IEnumerable<BattleFormation> {
	
	private Camp camp;

	private int teamID;

	private List<BattleFormation> formationList = new List<BattleFormation>();

	private int currIndex = -1;

	public BattleTeam (Camp camp, int teamID) {
		this.camp = camp;
		this.teamID = teamID;
	}

	public void OnBattlefieldCreate() {
	}
	
	public bool HasMonsterTeamModel() {
		return DomainUtil.ItemModelOwner.HasModel(this.teamID);
	}

	//是否展示BOSS提示
	public bool IsShowBossTip(int waveIndex) {
		// A teamID of 0 skips the config lookup and shows no tip.
		if (teamID != 0) {
			var config = DomainUtil.ItemModelOwner.GetModel<MonsterTeamModel>(this.teamID);
			// waveIndex is 1-based, so wave 1 reads FormationBossTipList[0].
			if (config.FormationBossTipList[waveIndex - 1].Equals(1)) {
				return true;
			}
		}
		return false;
	}

	public Camp Camp {
		get {
			return camp;
		}
	}

	public bool Live {
		get {
			foreach (BattleFormation fm in formationList) {
				if (fm.Live) {
					return true;
				}
			}
			return false;
		}
	}

	public void AddFormation(BattleFormation formation) {
		formationList.Add(formation);
	}

	public bool NextFormation () {
		// The cursor starts at -1, so the first call selects formation 0. Past the end it keeps
		// growing and every later call returns false.
		currIndex ++;
		if (currIndex >= 0 && currIndex < formationList.Count) {
			return true;
		}
		return false;
	}
	
	public BattleFormation CurrFormation {
		get {
			// Valid only after NextFormation has returned true; before that the index is -1 and
			// the list indexer throws.
			return formationList [currIndex];
		}
	}

	public IEnumerable<BattleFormation> FormationList {
		get {
			return formationList;
		}
	}
	
	public void Dispose() {
		foreach(BattleFormation fm in formationList) {
			fm.Dispose();
		}
		formationList.Clear();
		formationList = null;
	}

	public IEnumerator<BattleFormation> GetEnumerator () {
		return formationList.GetEnumerator ();
	}

	System.Collections.IEnumerator
	System.Collections.IEnumerable.GetEnumerator () {
		return GetEnumerator ();
	}
}
}
