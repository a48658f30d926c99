/*
 * Base for skill releases. Create picks the concrete firer from the skill's type, stores the
 * skill, releaser, formations and battlefield, and builds one FireBout per target. Release runs
 * the subclass hooks and the releaser's notifications around the bouts in a fixed order, attacking
 * each bout only if it is attackable. The firer also enumerates its bouts and lazily supplies one
 * SkillFirerPO view.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using bralania.core;
using bralania.god.skill;
using UnityEngine;

namespace bralania.god.battle
{
	public abstract class SkillFirer : IEnumerable, BasePObjectProvider, IEnumerable<FireBout>, PObjectProvider<SkillFirer.SkillFirerPO>
	{
		/// <summary>
		/// Read-only view that reads the skill level, skill view and releaser view through the
		/// firer on each access; Dispose drops the firer reference.
		/// </summary>
		public class SkillFirerPO : IDisposable, PObject
		{
			private SkillFirer skillFirer;

			public SkillFirerPO(SkillFirer skillFirer)
			{
				this.skillFirer = skillFirer;
			}

			public int skillLevel
			{
				get
				{
					return skillFirer.Skill.Level;
				}
			}

			public SkillPO skill
			{
				get
				{
					return skillFirer.Skill.PObject;
				}
			}

			public BattlerPO releaser
			{
				get
				{
					return skillFirer.Releaser.PObject;
				}
			}
			
			public void Dispose()
			{
				skillFirer = null;
			}
		}

		List<FireBout> boutList;
		Battlefield battlefield;
		SkillFirerPO po;

		IEnumerator IEnumerable.GetEnumerator()
		{
			return this.GetEnumerator();
		}

		PObject BasePObjectProvider.PObject
		{
			get
			{
				return this.PObject;
			}
		}

		public BattleSkill Skill { get; private set; }
		public Battler Releaser { get; private set; }
		public BattleFormation ReleaserFormation { get; private set; }
		public BattleFormation TargetFormation { get; private set; }
		public Position AimPosition { get; private set; }

		public IList<FireBout> BoutList
		{
			get
			{
				return boutList;
			}
		}

		public Camp ReleaserCamp
		{
			get
			{
				return ReleaserFormation.Camp;
			}
		}

		public Camp TargetCamp
		{
			get
			{
				return TargetFormation.Camp;
			}
		}

		public static SkillFirer Create(BattleSkill skill, Battler releaser, Position aimPosition, IEnumerator<Battler> targets, BattleFormation releaserFormation, BattleFormation targetFormation, Battlefield battlefield)
		{
			var firer = SkillTypes.CreateFirer(skill.Model.SkillType);
			firer.Skill = skill;
			firer.Releaser = releaser;
			firer.AimPosition = aimPosition;
			firer.ReleaserFormation = releaserFormation;
			firer.TargetFormation = targetFormation;
			firer.battlefield = battlefield;
			firer.boutList = new List<FireBout>();
			// The target enumerator is consumed here, once; an empty enumerator gives a firer with
			// no bouts.
			while (targets.MoveNext())
			{
				var target = targets.Current;
				// The count is recomputed for each target. Example: 2 from the skill plus an
				// addition of 1 gives a bout with 3 times.
				int times = skill.CountAttackTimes() + releaser.AttackTimesAddition;
				firer.boutList.Add(FireBout.Create(firer, target, times));
			}
			return firer;
		}

		protected SkillFirer()
		{

		}

		protected abstract void BeforeRelease();

		/// <summary>
		/// Order: subclass BeforeRelease, then releaser BeforeRelease, then BeforeAttack, Attack
		/// and AfterAttack for each attackable bout, then subclass AfterRelease and finally
		/// releaser AfterRelease.
		/// </summary>
		public void Release()
		{
			this.BeforeRelease();
			Releaser.BeforeRelease(this);
			foreach (var bout in boutList)
			{
				// Attackable is checked at each bout's turn in the loop, not when the bout is
				// created.
				if (bout.Attackable)
				{
					this.BeforeAttack(bout);
					bout.Attack();
					this.AfterAttack(bout);
				}
			}
			this.AfterRelease();
			Releaser.AfterRelease(this);
		}

		protected abstract void BeforeAttack(FireBout bout);

		protected abstract void AfterAttack(FireBout bout);

		protected abstract void AfterRelease();

		public void ApplyBuffPacks(BuffReleasePoint releasePoint)
		{
			Skill.ApplyBuffPacks(releasePoint, this);
		}

		/// <summary>
		/// Asks the battlefield for that camp's current formation on every call.
		/// </summary>
		public BattleFormation GetFormation(Camp camp)
		{
			return battlefield.GetCurrFormation(camp);
		}

		public IEnumerator<FireBout> GetEnumerator()
		{
			return boutList.GetEnumerator();
		}

		public SkillFirerPO PObject
		{
			get
			{
				// Created on first access and reused afterwards.
				if (po == null)
				{
					this.po = new SkillFirerPO(this);
				}
				return po;
			}
		}
	}
}
