/*
 * Holds one camp's formation on a battlefield. Every battler ever added stays in a list, and the
 * battlers still on the grid are kept in a map keyed by position. RemoveDeadBattlers clears
 * entries from the map only, so settlement and grading still see fallen battlers, while HasBattler
 * and GetBattler see only those left on the grid. OnAdded and OnRemove register and unregister
 * each battler as a listener on the shared battlefield, and are meant to be called as a pair.
 * After Dispose the collections are null and the formation cannot be used.
 */
using bralania.core;
using bralania.god.basal;
using bralania.god.skill;
using System;
using System.Collections.Generic;
using dto;

namespace bralania.god.battle {
public class BattleFormation : System.IDisposable, 
	BattleEventListener<BattlefieldEventType, Battlefield, object> {

	private int id;
	
	private int sFormationID;
	
	private Camp camp;
	
	private int index;

	private Battlefield battlefield;

	private Dictionary<BattlefieldEventType, Action<EventInfo<object, Battlefield>>> handlerMap;

	private Dictionary<Position, Battler> liveBattlerMap = new Dictionary<Position, Battler> ();
	
	private List<Battler> totalRecords = new List<Battler> ();

	public BattleFormation (Battlefield battlefield, Camp camp, int index, int sfID) {
		this.battlefield = battlefield;
		this.camp = camp;
		this.index = index;
		this.sFormationID = sfID;
		// Example: a camp whose numeric value is 1 with index 2 gives 102, which BattleUtil splits
		// back with /100 and %100.
		this.id = BattleUtil.GetFormationID (camp, index);
	}

	IDictionary<BattlefieldEventType, Action<EventInfo<object, Battlefield>>> 
	BattleEventListener<BattlefieldEventType, Battlefield, object>.
	GetHandlerMap() {
		// The map is created on first request, so a formation with no handlers never allocates
		// one.
		if(handlerMap == null) {
			handlerMap = new Dictionary<BattlefieldEventType, Action<EventInfo<object, Battlefield>>>();
		}
		return handlerMap;
	}
	
	public int ID {
		get {
			return id;
		}
	}
	
	public int SFormationID {
		get {
			return sFormationID;
		}
	}
	
	public int Index {
		get {
			return index;
		}
	}

	public Camp Camp {
		get {
			return camp;
		}
	}

	public IList<Battler> TotalBattlerList {
		get {
			return totalRecords;
		}
	}

	public IList<Battler> LiveBattlerList {
		get {
			// Rebuilt from totalRecords and filtered by Live on each read, so callers get a fresh
			// list that they can change without affecting the formation.
			List<Battler> ret = new List<Battler>();
			foreach(Battler battler in totalRecords) {
				if(battler.Live) {
					ret.Add(battler);
				}
			}
			return ret;
		}
	}
	
	public IList<Battler> LiveBattlerList_NoTotem {
		get {
			List<Battler> ret = new List<Battler>();
			foreach(Battler battler in totalRecords) {
				if(battler.Live && battler.FighterType != FighterType.TOTEM) {
					ret.Add(battler);
				}
			}
			return ret;
		}
	}

	public bool AllSkillSelected {
		get {
			// Dead battlers are skipped, and a formation with no live battlers returns true.
			foreach(Battler b in totalRecords) {
				if(b.Live && !b.SkillSelected) {
					return false;
				}
			}
			return true;
		}
	}

	/// 根据坐标获某个位置的武将数据
	public Battler GetBattler (Position position, bool excludeTotem = false) {
		// Going through HasBattler means a position outside FORMATION_AREA, or a totem's cell when
		// excludeTotem is set, yields null rather than a dictionary lookup failure.
		if (HasBattler (position, excludeTotem)) {
			return liveBattlerMap [position];
		}
		return null;
	}


	/// 根据坐标获某个位置的武将数据
	public Battler GetBattler (int row, int col, bool excludeTotem = false) {
		return GetBattler (Position.Get (row, col), excludeTotem);
	}
	
	public bool ScanTargetPosition(Position sourcePos, ScanMode mode, out Position result) {
		return mode.ScanTargetPosition(sourcePos, this, out result);
	}

	///是否可用
	public bool Live {
		// Totems don't count, so a formation whose only live battlers are totems reports false.
		get {
			foreach (Battler battler in totalRecords) {
				if (battler.Live && battler.FighterType != FighterType.TOTEM) {
					return true;
				}
			}
			return false;
		}
	}
	
	public bool AddBattler (Battler battler) {
		// If HasBattler reports the position occupied, the method returns false and the battler is
		// recorded nowhere.
		if (!HasBattler (battler.Position)) {
			totalRecords.Add(battler);
			liveBattlerMap [battler.Position] = battler;
			return true;
		}
		return false;
	}
	
	public void RemoveDeadBattlers() {
		// Loops over FORMATION_AREA instead of the map, so entries can be removed without changing
		// the collection being enumerated. StartRemove runs before the entry is cleared and
		// EndRemove after.
		foreach(Position p in BattleUtil.FORMATION_AREA) {
			if(HasBattler(p)) {
				Battler target = GetBattler(p);
				if(!target.Live && target.CanRemove()) {
					target.StartRemove();
					RemoveBattler(p);
					target.EndRemove();
				}
			}
		}
		// Once no live non-totem is left, this second pass clears every remaining cell, live
		// totems included, without asking CanRemove.
		if(!Live) {
			foreach(Position p in BattleUtil.FORMATION_AREA) {
				if(HasBattler(p)) {
					Battler target = GetBattler(p);
					target.StartRemove();
					RemoveBattler(p);
					target.EndRemove();
				}
			}
		}
	}

	/// 根据坐标及该位置是否存在将领
	public bool HasBattler (int row, int col, bool excludeTotem = false) {
		return HasBattler (Position.Get (row, col), excludeTotem);
	}

	/// 获取该位置是否存在将领
	public bool HasBattler( Position p, bool excludeTotem = false) {
		if (!BattleUtil.FORMATION_AREA.Contains (p)) {
			return false;
		}
		if(!liveBattlerMap.ContainsKey(p)) {
			return false;
		}
		if(excludeTotem) {
			return liveBattlerMap[p].FighterType != FighterType.TOTEM;
		}
		return true;
	}

	public void Dispose() {
		foreach(Battler battler in totalRecords) {
			battler.Dispose();
		}
		totalRecords.Clear();
		totalRecords = null;
		liveBattlerMap.Clear();
		liveBattlerMap = null;
		battlefield = null;
	}

	/// 移除这个位置存在的将领
	private void RemoveBattler(Position p) {
		// Only the map entry goes; the battler stays in totalRecords.
		liveBattlerMap.Remove(p);
	}

	public void OnRemove() {
		foreach(Battler battler in totalRecords) {
			this.battlefield.RemoveListener(battler);
		}
	}
	
	public void OnAdded() {
		foreach(Battler battler in totalRecords) {
			this.battlefield.AddListener(battler);
		}
	}
}
}
