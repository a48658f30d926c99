/*
 * Deals damage when removal starts. On REMOVE_START, if any amount is set, every live non-totem
 * battler in the formation opposite the buff target's camp takes a flat HP_RED plus a percent of
 * its own current HP.
 */
using bralania.god.battle.eventargs;

namespace bralania.god.battle
{
	class DeathDamBuff : GodBattleBuff
	{
		private int hpRed;
		private int hpRedPct;

		public DeathDamBuff()
		{
			
		}
		
		protected override void SubInit()
		{
			hpRed = (int)GetStatusValue(bralania.god.skill.BuffStatusType.HP_RED);
			hpRedPct = (int)GetStatusValue(bralania.god.skill.BuffStatusType.HP_RED_PCT);
			
			AddHandler(BattlerEventType.REMOVE_START, HandleRemoveStart);
		}
		
		private void HandleRemoveStart(core.EventInfo<BattlerEventArgs, Battler> obj)
		{
			var battlerArgs = obj.Args as _Firer;
			if (!CheckValid(battlerArgs.Firer))
			{
				return;
			}
			if (hpRed > 0 || hpRedPct > 0)
			{
				int damage = 0;
				var enemyCamp = Target.Camp.GetEnemyCamp();
				// The firer asks the battlefield for that camp's current formation, so the
				// formation is looked up at removal time.
				var enemyFormation = firer.GetFormation(enemyCamp);
				
				foreach (var battler in enemyFormation.LiveBattlerList_NoTotem)
				{
					damage = hpRed + (int)(battler.HP * BattleUtil.PCT2Float(hpRedPct));
					battler.Injured(damage, this);
				}
			}
		}
	}
}
