/*
 * Holds one fighter's ability values, which Create copies from a FightAbilitysDTO into a map keyed
 * by FightAbility. Callers can then ask whether an ability is present, read its value, or list the
 * abilities with positive values. The map is filled only in the constructor and is not changed
 * afterwards.
 */
using UnityEngine;
using System.Collections.Generic;

namespace bralania.god.basal{
	public class GodAbilitys{
		private Dictionary<FightAbility, int> abilityMap;

		/// <summary>
		/// Every listed type is stored even when its DTO value is zero, so the map always holds
		/// these keys; types not listed here stay absent.
		/// </summary>
		GodAbilitys(dto.FightAbilitysDTO dto){
			abilityMap = new Dictionary<FightAbility, int>();
			abilityMap[FightAbility.MAX_HP] = dto.maxHP;
			abilityMap[FightAbility.MP] = dto.mp;
			abilityMap[FightAbility.MAX_MP] = dto.maxMP;
			abilityMap[FightAbility.ATTACK] = dto.attack;
			abilityMap[FightAbility.PHY_DEF] = dto.phyDefend;
			abilityMap[FightAbility.MAG_DEF] = dto.magDefend;
			abilityMap[FightAbility.ATT_SPD] = dto.attackSpeed;
			abilityMap[FightAbility.CRIT] = dto.crit;
			abilityMap[FightAbility.CRIT_DAM] = dto.critDamage;
			abilityMap[FightAbility.DECRIT] = dto.decrit;
			abilityMap[FightAbility.HIT] = dto.hit;
			abilityMap[FightAbility.AVOID] = dto.avoid;
			abilityMap[FightAbility.BLOCK] = dto.block;
			abilityMap[FightAbility.STRIKE] = dto.strike;
			abilityMap[FightAbility.CURE] = dto.cure;
			abilityMap[FightAbility.BE_CURE] = dto.beCure;
			abilityMap[FightAbility.DAM_INC_PCT] = dto.damageIncPct;
			abilityMap[FightAbility.DAM_RED_RCT] = dto.damageRedPct;
			abilityMap[FightAbility.DAM_INC] = dto.damageInc;
			abilityMap[FightAbility.DAM_RED] = dto.damageRed;
			abilityMap[FightAbility.HP_REVERT] = dto.hpRevert;
			abilityMap[FightAbility.MP_REVERT] = dto.mpRevert;
			abilityMap[FightAbility.STAB] = dto.stab;
			abilityMap[FightAbility.CRIT_DAM_PCT] = dto.critDamagePct;
			abilityMap[FightAbility.MAG_DEF_GROWTH] = dto.magDefGrowth;
			abilityMap[FightAbility.ATTACK_PCT] = dto.attackPct;
			abilityMap[FightAbility.PHY_DEF_PCT] = dto.phyDefPct;
			abilityMap[FightAbility.MAG_DEF_PCT] = dto.magDefPCT;
			abilityMap[FightAbility.MAX_HP_PCT] = dto.maxHPPCT;
			abilityMap[FightAbility.MAX_HP_GROWTH] = dto.maxHPGrowth;
			abilityMap[FightAbility.ATTACK_GROWTH] = dto.attackGrowth;
			abilityMap[FightAbility.PHY_DEF_GROWTH] = dto.phyDefGrowth;
			abilityMap[FightAbility.HP] = dto.hp;
		}

		public static GodAbilitys Create(dto.FightAbilitysDTO dto){
			return new GodAbilitys(dto);
		}

		public bool HasAbility(FightAbility type){
			// A type counts as present when it is stored and nonzero, so a negative value still
			// returns true.
			if (abilityMap.ContainsKey(type) && GetAbilityValue(type) != 0) {
				return true;
			}else {
				return false;
			}
		}

		/// <summary>
		/// Indexes the map directly, so a type absent from the map throws KeyNotFoundException.
		/// </summary>
		public int GetAbilityValue(FightAbility type){
			return abilityMap[type];
		}

		public List<FightAbility> GetFighterAbility(){
			List<FightAbility> _list = new List<FightAbility> ();
			foreach (FightAbility key in abilityMap.Keys) {
				// Uses greater than zero, unlike HasAbility, so negative values are left out; the
				// order follows dictionary enumeration.
				if (abilityMap[key] > 0) {
					_list.Add(key);
				}
			}
			return _list;
		}
	}
}
