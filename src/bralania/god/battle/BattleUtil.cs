/*
 * Shared battle helpers: the mapping between grid positions and the slot indexes used in battler
 * IDs, the arithmetic for formation and battler IDs, one seeded random source for probability
 * rolls and random picks, a buff ID counter, and end-of-battle grading and settlement. The random
 * source and the counter are static and shared by every caller, so SetRandomSeed and ResetBuffID
 * reset the state that later draws and IDs depend on.
 */
using System;
using System.Collections.Generic;
using dto;
using bralania.core;
using bralania.god.basal;
using bralania.god.battlestage;
using bralania.god.skill;

namespace bralania.god.battle {
public static class BattleUtil {

	public const int MAX_ROUND = 30;
	
	public static readonly Area FORMATION_AREA = Area.Create(0,-1,3,3);
	
	/// <summary>
	/// Slot indexes laid out by row and column. The static constructor takes the cell holding 0 as
	/// the origin.
	/// </summary>
	private static readonly int[,] INDEX_MAP = {
		{11, 10, 0, 1},
		{13, 12, 2, 3},
		{15, 14, 4, 5}
	};

	private static Dictionary<int, Position> INDEX_POSITION_MAP 
		= new Dictionary<int, Position>();
	
	private static Dictionary<Position, int> POSITION_INDEX_MAP
		= new Dictionary<Position, int>();

	private static JRandom random = new JRandom ();

	private static int battleBuffID = 0;
	
	/// <summary>
	/// The cell holding 0 is at row 0, column 2, so every cell shifts two columns left. Index 0
	/// becomes (0,0), 1 becomes (0,1), 10 becomes (0,-1), 11 becomes (0,-2) and 15 becomes (2,-2).
	/// Both dictionaries are filled in the same loop, so ToIndex and Index2Position are inverses
	/// over these twelve cells.
	/// </summary>
	static BattleUtil() {
		int minusX = 0;
		int minusY = 0;
		for(int i = 0; i < INDEX_MAP.GetLength(0); i++) {
			for(int j = 0; j < INDEX_MAP.GetLength(1); j++) {
				if(INDEX_MAP[i, j] == 0) {
					minusX = i;
					minusY = j;
				}
			}
		}
		for(int i = 0; i < INDEX_MAP.GetLength(0); i++) {
			for(int j = 0; j < INDEX_MAP.GetLength(1); j++) {
				int index = INDEX_MAP[i, j];
				Position position = Position.Get(i - minusX, j - minusY);
				INDEX_POSITION_MAP[index] = position;
				POSITION_INDEX_MAP[position] = index;
			}
		}
	}
	
	public static LocalBattleService GetLocalService() {
		return God.GetService<LocalBattleService>();
	}
	
	public static int ToIndex(this Position self) {
		// A position outside the twelve mapped cells throws KeyNotFoundException.
		return POSITION_INDEX_MAP[self];
	}

	public static Position Index2Position(int index) {
		return INDEX_POSITION_MAP[index];
	}

	public static int GetBattlerID(int formationID, int battlerIndex) {
		// Example: formation ID 102 and slot 3 give 10203. BattlerID2FormationIDAndIndex undoes
		// this only while battlerIndex stays below 100, which the slots 0 to 15 satisfy.
		return formationID * 100 + battlerIndex;
	}
	
	public static int GetBattlerID(Camp camp, int formationIndex, int battlerIndex) {
		return GetBattlerID(GetFormationID(camp, formationIndex), battlerIndex);
	}
	
	public static int GetBattlerID(int formationID, Position battlerPosition) {
		return GetBattlerID(formationID, battlerPosition.ToIndex());
	}
	
	public static int GetBattlerID(Camp camp, int formationIndex, Position battlerPosition) {
		return GetBattlerID(camp, formationIndex, battlerPosition.ToIndex());
	}

	public static int GetFormationID(Camp camp, int formationIndex) {
		// formationIndex must stay below 100 for FormationID2CampAndIndex to recover it.
		return (int)camp * 100 + formationIndex;
	}
	
	public static void FormationID2CampAndIndex(int formationID, out Camp camp, out int formationIndex) {
		formationIndex = formationID % 100;
		camp = (Camp)(formationID / 100);
	}
	
	public static void BattlerID2FormationIDAndIndex(int battlerID, out int formationID, out int index) {
		index = battlerID % 100;
		formationID = battlerID / 100;
	}

	public static float PCT2Float(int pct) {
		// Percentages are in ten-thousandths, so 2500 becomes 0.25.
		return pct / 10000f;
	}
	
	public static void SetRandomSeed(ulong seed) {
		random.SetSeed(seed);
	}

	public static bool ProJudge(int v) {
		// v is on the same ten-thousandths scale. A non-positive chance returns before drawing, so
		// it does not advance the shared random sequence.
		if(v <= 0) {
			return false;
		}
		int r = random.NextInt(10000);
		return r < v;
	}
	
	public static int RandomPro() {
		return (int) random.NextInt(10000);
	}

	/// 截取一部分
	public static IEnumerator<T> Slice<T>(IList<T> list, int start, int end) {
		// end is exclusive and clamped to the list length: Slice of a 5-item list from 2 to 10
		// yields items 2, 3 and 4.
		for(int i = start; i < list.Count && i < end; i ++) {
			yield return list[i];
		}
	}
	
	/// 随机抽取几个
	public static IEnumerator<T> RandomExtract<T>(this IList<T> list, int count) {
		// As an iterator, this draws the indexes, and throws any ArgumentException, only at the
		// first MoveNext. An empty list makes min equal max and throws.
		int[] indexs = RandomIntArray(0, list.Count, count);
		for(int i = 0; i < indexs.Length; i ++) {
			yield return list[indexs[i]];
		}
	}

	/// 随机抽取几次,可重复
	public static IEnumerator<T> RandomExtractRep<T>(this IList<T> list, int count) {
		int[] indexs = RandomIntArrayRep(0, list.Count, count);
		foreach(int index in indexs) {
			yield return list[index];
		}
	}

	/// 随机生成几个不重复数字,如生成9个1~9随机数
	public static int[] RandomIntArray(int min, int max, int count) {
		if(count <= 0) {
			throw new ArgumentException("count");
		}
		if(min >= max) {
			throw new ArgumentException("min|max");
		}
		int[] array = new int[count];
		for(int i = 0; i < array.Length; i++) {
			// Slots start at min - 1, below the range, rather than the default 0, so an unfilled
			// slot never matches a draw of 0.
			array[i] = min - 1;
		}
		int j = 0;
		// Redraws until count distinct values are found, so count must not exceed the number of
		// distinct values NextInt(min, max) can return, or the loop never ends.
		while(j < count) {
			int temp = random.NextInt(min, max);
			if(Array.IndexOf(array, temp) == -1) {
				array[j] = temp;
				j ++;
			}
		}
		return array;
	}
	
	/// 随机生成可重复的
	public static int[] RandomIntArrayRep(int min, int max, int count) {
		if(count <= 0) {
			throw new ArgumentException("count");
		}
		if(min >= max) {
			throw new ArgumentException("min|max");
		}
		int[] array = new int[count];
		for(int i = 0; i < count; i ++) {
			array[i] = random.NextInt(min, max);
		}
		return array;
	}
	
	public static int NextBuffID() {
		// Pre-increment, so the first ID after ResetBuffID is 1. CreateBattle resets the counter
		// for each battle.
		return ++ battleBuffID;
	}
	
	public static void ResetBuffID() {
		battleBuffID = 0;
	}

	public static BattleMark Grade(Battlefield battlefield) {
		// Any living defender formation means the attack failed, whatever the losses.
		if(battlefield.GetTeam(Camp.DEFEND).Live) {
			return BattleMark.NO_PASS;
		}
		int deadNum = 0;
		foreach(BattleFormation fm in battlefield.GetTeam(Camp.ATTACK)) {
			// Counts from TotalBattlerList, so attackers already cleared from the grid, and dead
			// totems, are included. No deaths gives A, one gives B, two or more gives C.
			foreach(Battler b in fm.TotalBattlerList) {
				if(!b.Live) {
					deadNum ++;
				}
			}
		}
		if(deadNum == 0) {
			return BattleMark.A;
		} else if(deadNum == 1) {
			return BattleMark.B;
		} else {
			return BattleMark.C;
		}
	}

	public static BattleFinishDTO CreateBattleFinishDTO(Battlefield battlefield) {
		BattleFinishDTO dto = new BattleFinishDTO();
		dto.battlefieldID = battlefield.BattlefieldID;
		dto.battlerSettlements = new List<BattlerSettlementDTO>();
		// Walks both camps' teams, so every battler gets an entry, dead or alive and totems
		// included.
		foreach(BattleTeam team in battlefield) {
			foreach(BattleFormation fm in team) {
				foreach(Battler b in fm.TotalBattlerList) {
					BattlerSettlementDTO settle = new BattlerSettlementDTO();
					settle.battlerID = b.SBattlerID;
					settle.HP = b.HP;
					settle.MP = b.MP;
					settle.live = b.Live;
					settle.lowestHP = b.LowestHP;
					dto.battlerSettlements.Add(settle);
				}
			}
		}
		BattleMark mark = battlefield.Grade();
		dto.mark = (int)mark;
		dto.timeout = battlefield.IsTimeout();
		return dto;
	}
	
	public static string GetBattlerDebugText(Battler battler) {
		var sb = new System.Text.StringBuilder();
		// Each stat line holds a Chinese label, the key and the value, under a header of item ID
		// and name.
		sb.Append(string.Format("---->>{0}@{1}", battler.ItemID, battler.Name));
		var baseStr = "\n-->> {0}-{1} -> {2}";
		sb.Append(string.Format(baseStr, "最大怒气"  , "maxMP", battler.MaxMP));
		sb.Append(string.Format(baseStr, "怒气"      , "MP", battler.MP));
		sb.Append(string.Format(baseStr, "最大生命"  , "MAX_HP", battler.MaxHP));
		sb.Append(string.Format(baseStr, "生命"      , "HP", battler.HP));
		sb.Append(string.Format(baseStr, "攻击力"    , "ATTACK", battler.Attack));
		sb.Append(string.Format(baseStr, "物防"      , "PHY_DEF", battler.PhyDefend));
		sb.Append(string.Format(baseStr, "法防"      , "MAG_DEF", battler.MagDefend));
		sb.Append(string.Format(baseStr, "攻击速度"  , "ATT_SPD", battler.AttackSpeed));
		sb.Append(string.Format(baseStr, "暴击"      , "CRIT", battler.Crit));
		sb.Append(string.Format(baseStr, "暴击伤害"  , "CRIT_DAM", battler.CritDamage));
		sb.Append(string.Format(baseStr, "暴伤百分比", "CRIT_DAM_PCT", battler.CritDamagePct));
		sb.Append(string.Format(baseStr, "坚韧"      , "DECRIT", battler.Decrit));
		sb.Append(string.Format(baseStr, "命中"      , "HIT", battler.Hit));
		sb.Append(string.Format(baseStr, "闪避"      , "AVOID", battler.Avoid));
		sb.Append(string.Format(baseStr, "格挡"      , "BLOCK", battler.Block));
		sb.Append(string.Format(baseStr, "破击"      , "STRIKE", battler.Strike));
		sb.Append(string.Format(baseStr, "穿透"      , "STAB", battler.Stab));
		sb.Append(string.Format(baseStr, "治疗效果"  , "CURE", battler.Cure));
		sb.Append(string.Format(baseStr, "被治疗效果", "BE_CURE", battler.BeCure));
		sb.Append(string.Format(baseStr, "增伤百分比", "DAM_INC_PCT", battler.DamageIncPct));
		sb.Append(string.Format(baseStr, "减伤百分比", "DAM_RED_RCT", battler.DamageRedPct));
		sb.Append(string.Format(baseStr, "增伤值"    , "DAM_INC", battler.DamageInc));
		sb.Append(string.Format(baseStr, "减伤值"    , "DAM_RED", battler.DamageRed));
		sb.Append(string.Format(baseStr, "生命回复"  , "HP_REVERT", battler.HPRevert));
		sb.Append(string.Format(baseStr, "怒气回复"  , "MP_REVERT", battler.MPRevert));
		sb.Append(string.Format(baseStr, "增物伤百分比", "PHY_DAM_INC_PCT", battler.PhyDamIncPct));
		sb.Append(string.Format(baseStr, "增法伤百分比", "MAG_DAM_INC_PCT", battler.MagDamIncPct));
		sb.Append(string.Format(baseStr, "减物伤百分比", "PHY_DAM_RED_RCT", battler.PhyDamRedPct));
		sb.Append(string.Format(baseStr, "减法伤百分比", "MAG_DAM_RED_PCT", battler.MagDamRedPct));
		sb.Append(string.Format(baseStr, "增物伤值"    , "PHY_DAM_INC", battler.PhyDamInc));
		sb.Append(string.Format(baseStr, "增法伤值"    , "MAG_DAM_INC", battler.MagDamInc));
		sb.Append(string.Format(baseStr, "减物伤值"    , "PHY_DAM_RED", battler.PhyDamRed));
		sb.Append(string.Format(baseStr, "减法伤值"    , "MAG_DAM_RED", battler.MagDamRed));
		sb.Append(string.Format(baseStr, "回合怒气回复", "MP_REVERT_ROUND", battler.MPRevertRound));
		sb.Append("\n");
		return sb.ToString();
	}
}
}
