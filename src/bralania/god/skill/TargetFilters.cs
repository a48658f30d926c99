/*
 * Turns a TargetFilter value into an enumerator of battlers chosen from targetList. The choices
 * are: the first ones in order up to TargetNum, the single lowest-HP battler, random picks with or
 * without repeats, or those random picks with the releaser removed. The iterator-based filters
 * read the list lazily, as the caller advances.
 */
using bralania.core;
using bralania.god.battle;
using bralania.god.basal;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace bralania.god.skill
{
	/// <summary>
	/// 作为目标
	/// </summary>
	public static class TargetFilters
	{

		public static IEnumerator<Battler> Filter(this TargetFilter self
			, Battler releaser, Battler aimBatter, IList<Battler> targetList
			, BattleSkill skill)
		{


			switch (self) {
				case TargetFilter.ALL:
					return Filter_ALL (releaser, aimBatter, targetList, skill);
				case TargetFilter.LIFE_WEAKEST:
					return Filter_LIFE_WEAKEST (releaser, aimBatter, targetList, skill);
				case TargetFilter.RANDOM:
					return Filter_RANDOM (releaser, aimBatter, targetList, skill);
				case TargetFilter.RANDOM_REPEATABLE:
					return Filter_RANDOM_REPEATABLE (releaser, aimBatter, targetList, skill);
				case TargetFilter.RANDOM_NOSELF:
					return Filter_RANDOM_NOSELF (releaser, aimBatter, targetList, skill);
				case TargetFilter.RANDOM_NOSELF_REPEATABLE:
					return Filter_RANDOM_NOSELF_REPEATABLE (releaser, aimBatter, targetList, skill);
				case TargetFilter.BUFF_CARRIER:
					return Filter_BUFF_CARRIER (releaser, aimBatter, targetList, skill);

				// Any value without a case gets null instead of an enumerator.
				default:
					return null;
			}

		}

		private static IEnumerator<Battler> Filter_ALL(Battler releaser, Battler aimBatter
			, IList<Battler> targetList, BattleSkill skill)
		{
			// Takes the first TargetNum entries. With 5 targets and TargetNum 3, it yields indices
			// 0 to 2. A TargetNum of 0 or less yields nothing.
			int count = Mathf.Min(targetList.Count, skill.TargetNum);
			for (int i = 0; i < count; i++) {
				yield return targetList [i];
			}
		}

		private static IEnumerator<Battler> Filter_LIFE_WEAKEST(Battler releaser, Battler aimBatter
			, IList<Battler> targetList, BattleSkill skill)
		{
			// The search starts from aimBatter, which need not be in targetList. Because the
			// comparison is strict, aimBatter wins ties. Exactly one battler is always yielded.
			Battler minHPBattler = aimBatter;
			foreach (Battler target in targetList) {
				if (target.HP < minHPBattler.HP) {
					minHPBattler = target;
				}
			}
			yield return minHPBattler;
		}

		private static IEnumerator<Battler> Filter_RANDOM(Battler releaser, Battler aimBatter
			, IList<Battler> targetList, BattleSkill skill)
		{
			// When TargetNum covers the whole list, every target comes back in list order. Past
			// this branch TargetNum is below Count, so the Min always equals TargetNum.
			if (skill.TargetNum >= targetList.Count) {
				return targetList.GetEnumerator ();
			}
			return targetList.RandomExtract (Mathf.Min (targetList.Count, skill.TargetNum));
		}

		private static IEnumerator<Battler> Filter_RANDOM_REPEATABLE(Battler releaser, Battler aimBatter
			, IList<Battler> targetList, BattleSkill skill)
		{
			return targetList.RandomExtractRep (skill.TargetNum);
		}


		private static IEnumerator<Battler> Filter_RANDOM_NOSELF(Battler releaser, Battler aimBatter
			, IList<Battler> targetList, BattleSkill skill)
		{
			IEnumerator<Battler> etor = null;
			if (skill.TargetNum >= targetList.Count) {
				etor = targetList.GetEnumerator ();
			} else {
				etor = targetList.RandomExtract (Mathf.Min (targetList.Count, skill.TargetNum));
			}
			var rTargets = new SimpleEnumreable<Battler> (etor);
			foreach (Battler target in rTargets) {
				// The releaser is dropped after selection, so fewer than TargetNum can come back.
				// With 3 targets including the releaser and TargetNum 3, the other 2 are yielded.
				if (releaser.ID != target.ID) {
					yield return target;
				}
			}
		}

		private static IEnumerator<Battler> Filter_RANDOM_NOSELF_REPEATABLE(Battler releaser, Battler aimBatter
			, IList<Battler> targetList, BattleSkill skill)
		{
			// Repeats are allowed here, and every drawn copy of the releaser is dropped.
			IEnumerator<Battler> etor = targetList.RandomExtractRep (skill.TargetNum);
			var rTargets = new SimpleEnumreable<Battler> (etor);
			foreach (Battler target in rTargets) {
				if (releaser.ID != target.ID) {
					yield return target;
				}
			}
		}

		private static IEnumerator<Battler> Filter_BUFF_CARRIER(Battler releaser, Battler aimBatter
			, IList<Battler> targetList, BattleSkill skill)
		{
			return null;
		}

	}
}
