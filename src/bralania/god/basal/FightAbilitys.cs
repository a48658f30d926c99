/*
 * Holds a display label for each fight ability and returns it through the GetDesc extension
 * method, which Ability uses to build stat text. The table is built once in the static constructor
 * and is not changed afterwards.
 */
using UnityEngine;
using System.Collections.Generic;
using ED1 = ED1<string>;

namespace bralania.god.basal {
	public static class FightAbilitys {

		private static Dictionary<FightAbility, ED1> fightAbilityDescMap;

		static FightAbilitys () {
			Dictionary<FightAbility, ED1> dataMap = new Dictionary<FightAbility, ED1>();
			dataMap.Add(FightAbility.MAX_HP_GROWTH, ED1.N("生命成长"));
			dataMap.Add(FightAbility.ATTACK_GROWTH, ED1.N("攻击成长"));
			dataMap.Add(FightAbility.PHY_DEF_GROWTH, ED1.N("物防成长"));
			dataMap.Add(FightAbility.MAG_DEF_GROWTH, ED1.N("法防成长"));
			// Several types share one label: MAX_HP, HP and MAX_HP_PCT all map to the same text,
			// as do PHY_DEF with PHY_DEF_PCT and MAG_DEF with MAG_DEF_PCT, so the label alone
			// cannot tell them apart.
			dataMap.Add(FightAbility.MAX_HP, ED1.N("生命"));
			dataMap.Add(FightAbility.HP, ED1.N("生命"));
			dataMap.Add(FightAbility.ATTACK, ED1.N("攻击"));
			dataMap.Add(FightAbility.PHY_DEF, ED1.N("物防"));
			dataMap.Add(FightAbility.MAG_DEF, ED1.N("法防"));
			dataMap.Add(FightAbility.ATT_SPD, ED1.N("速度"));
			dataMap.Add(FightAbility.CRIT, ED1.N("暴击"));
			dataMap.Add(FightAbility.CRIT_DAM, ED1.N("暴击伤害"));
			dataMap.Add(FightAbility.CRIT_DAM_PCT, ED1.N("暴击百分比"));
			dataMap.Add(FightAbility.DECRIT, ED1.N("坚韧"));
			dataMap.Add(FightAbility.HIT, ED1.N("命中"));
			dataMap.Add(FightAbility.AVOID, ED1.N("闪避"));
			dataMap.Add(FightAbility.BLOCK, ED1.N("格挡"));
			dataMap.Add(FightAbility.STRIKE, ED1.N("破击"));
			dataMap.Add(FightAbility.STAB, ED1.N("穿透"));
			dataMap.Add(FightAbility.MAX_MP, ED1.N("最大怒气"));
			dataMap.Add(FightAbility.MP, ED1.N("初始怒气"));
			dataMap.Add(FightAbility.CURE, ED1.N("治疗效果"));
			dataMap.Add(FightAbility.BE_CURE, ED1.N("被治疗效果"));
			dataMap.Add(FightAbility.HP_REVERT, ED1.N("生命回复"));
			dataMap.Add(FightAbility.MP_REVERT, ED1.N("怒气回复"));
			dataMap.Add(FightAbility.MAG_DEF_PCT, ED1.N("法防"));
			dataMap.Add(FightAbility.PHY_DEF_PCT, ED1.N("物防"));
			dataMap.Add(FightAbility.ATTACK_PCT, ED1.N("攻击力"));
			dataMap.Add(FightAbility.MAX_HP_PCT, ED1.N("生命"));

			FightAbilitys.fightAbilityDescMap = dataMap;
		}

		/// <summary>
		/// Throws KeyNotFoundException for any type missing from the table, such as DAM_INC or
		/// DAM_RED_RCT, which GodAbilitys stores.
		/// </summary>
		public static string GetDesc(this FightAbility self) {
			return fightAbilityDescMap[self].V1;
		}
	}
}
