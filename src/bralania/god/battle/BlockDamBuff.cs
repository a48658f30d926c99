/*
 * Answers a blocked skill hit with damage. On HURT_BY_SKILL, when the bout's hit type includes
 * BLOCK, it takes the positions the configured range covers around the skill releaser's position.
 * It then injures each battler found at those positions in the firer's releaser formation.
 */
using bralania.god.skill;
using bralania.god.battle.eventargs;
using System.Collections.Generic;
using bralania.core;

namespace bralania.god.battle
{
	class BlockDamBuff : GodBattleBuff
	{
		int hpRed;
		int hpRedPct;
		SkillRange range;

		public BlockDamBuff()
		{
			
		}
		
		protected override void SubInit()
		{
			hpRed = (int)GetStatusValue(BuffStatusType.HP_RED);
			hpRedPct = (int)GetStatusValue(BuffStatusType.HP_RED_PCT);
			range = GetStatusValue(BuffStatusType.RANGE).To<SkillRange>();
			AddHandler(BattlerEventType.HURT_BY_SKILL, HandleSkillHit);
		}

		private void HandleSkillHit(EventInfo<BattlerEventArgs, Battler> obj)
		{
			var battlerArgs = obj.Args as _Firer;
			if (!CheckValid(battlerArgs.Firer))
			{
				return;
			}
			var args = obj.GetArgs<HurtBySkillArgs>();
			if (!HitTypes.HasHitType(args.Bout.HitType, HitType.BLOCK))
			{
				return;
			}
			// Nothing happens when both amounts are zero or below.
			if (hpRed > 0 || hpRedPct > 0)
			{
				int damage = 0;
				var firer = args.Firer;
				var releaser = firer.Releaser;
				var enemyFormation = firer.ReleaserFormation;
				IList<Position> posList = SkillRanges.CountTargetPostion(range, releaser.Position);
				Battler battler;
				foreach (Position postion in posList)
				{
					battler = enemyFormation.GetBattler(postion, true);
					if (battler != null)
					{
						// Each battler takes flat HP_RED plus a percent of its own current HP, so
						// every target gets its own amount.
						damage = hpRed + (int)(battler.HP * BattleUtil.PCT2Float(hpRedPct));
						battler.Injured(damage, this);
					}
				}
				
			}
		}
	}
}
