/*
 * Injures the battler at the buff's update point, after the firer validity check, by a flat HP_RED
 * plus a percent of current HP, so the percent part shrinks as HP falls.
 */
using bralania.god.skill;
using bralania.core;
using bralania.god.battle.eventargs;

namespace bralania.god.battle
{
	class DamageBuff : GodBattleBuff
	{
		int reduce;
		int reducePct;

		public DamageBuff()
		{
		}

		protected override void SubInit()
		{
			reduce = (int)GetStatusValue(BuffStatusType.HP_RED);
			reducePct = (int)GetStatusValue(BuffStatusType.HP_RED_PCT);
			AddHandler(Model.UpdatePoint, HandleDamage);
		}

		void HandleDamage(EventInfo<BattlerEventArgs, Battler> e)
		{
			var cmdArgs = e.Args as _Firer;
			if (!CheckValid(cmdArgs.Firer))
			{
				return;
			}
			var battler = e.Sender;
			int value = 0;
			if (reduce > 0)
			{
				value = reduce;
			}
			if (reducePct > 0)
			{
				value += (int)(battler.HP * BattleUtil.PCT2Float(reducePct));
			}
			// This is called even when the value is 0.
			battler.Injured(value, this);
		}
	}
}
