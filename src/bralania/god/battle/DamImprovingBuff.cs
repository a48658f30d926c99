/*
 * Raises computed skill damage. On AFTER_COUNT_DAMAGE it filters by damage type, rolls the success
 * chance, then checks the bout target's HP ratio against a threshold and compares the two
 * battlers' HP. If every check passes, it scales the damage by one plus multiple times percent.
 */
using bralania.god.skill;
using bralania.core;
using bralania.god.battle.eventargs;

namespace bralania.god.battle
{
	class DamImprovingBuff : GodBattleBuff
	{
		DamageType damageType;
		int hpCompValue;
		int threshold;
		int damImprovingPct;
		int succPro;

		public DamImprovingBuff()
		{
		}

		protected override void SubInit()
		{
			damageType = GetStatusValue(BuffStatusType.DAM_TYPE).To<DamageType>();
			succPro = (int)GetStatusValue(BuffStatusType.SUCC_PRO);
			hpCompValue = (int)GetStatusValue(BuffStatusType.HP_COMP);
			threshold = (int)GetStatusValue(BuffStatusType.HP_PCT_THRESHOLD);
			damImprovingPct = (int)GetStatusValue(BuffStatusType.DAM_IMPROVING_PCT);
			AddHandler(BattlerEventType.AFTER_COUNT_DAMAGE, HandleAfterCountDamage);
		}

		void HandleAfterCountDamage(EventInfo<BattlerEventArgs, Battler> e)
		{
			var battlerArgs = e.Args as _Firer;
			if (!CheckValid(battlerArgs.Firer))
			{
				return;
			}
			var args = (AfterCountDamageArgs)e.Args;
			if (damageType != DamageType.ANY)
			{
				if (!DamageTypes.HasType(damageType, args.Skill.DamageType))
				{
					return;
				}
			}
			if (!BattleUtil.ProJudge(succPro))
			{
				return;
			}
			var battler = e.Sender;
			var target = args.Bout.Target;
			bool hpCompResult = true;
			// The threshold is in ten-thousandths of the HP ratio, and its sign sets the
			// direction. Example: -3000 passes only while the target's HPRatio * 10000 is at most
			// 3000, 3000 passes only while it is at least 3000, and 0 skips the check.
			if (threshold < 0)
			{
				if (target.HPRatio * 10000 > -threshold)
				{
					hpCompResult = false;
				}
			}
			else if (threshold > 0)
			{
				if (target.HPRatio * 10000 < threshold)
				{
					hpCompResult = false;
				}
			}
			// The sign again picks the direction: negative needs the buff holder's HP to be no
			// higher than the target's, positive needs it to be no lower, and zero skips the
			// check.
			if (hpCompValue < 0)
			{
				if (battler.HP > target.HP)
				{
					hpCompResult = false;
				}
			}
			else if (hpCompValue > 0)
			{
				if (battler.HP < target.HP)
				{
					hpCompResult = false;
				}
			}
			if (hpCompResult)
			{
				// The multiple is read at event time, not in SubInit. Example: damage 1000 with an
				// up of 0.2 becomes (int)(1000 * 1.2) = 1200.
				var multiple = (int)GetStatusValue(BuffStatusType.DAM_IMPROVING_MULTIPLE);
				var up = multiple * BattleUtil.PCT2Float(this.damImprovingPct);
				var currValue = (int)(args.Damage * (up + 1));
				args.ChangeDamage(currValue);
			}
		}
	}
}
