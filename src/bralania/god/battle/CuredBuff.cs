/*
 * Heals a living battler at the buff's update point by a flat HP_INC plus a percent of MaxHP. The
 * heal is gated by the firer validity check and the round interval; unlike the MP buff, it has no
 * success roll.
 */
using bralania.god.skill;
using bralania.core;
using bralania.god.battle.eventargs;

namespace bralania.god.battle
{
	class CuredBuff : GodBattleBuff
	{
		int increase;
		int increasePct;
		int workRoundInterval;

		public CuredBuff()
		{
		}

		protected override void SubInit()
		{
			increase = (int)GetStatusValue(BuffStatusType.HP_INC);
			increasePct = (int)GetStatusValue(BuffStatusType.HP_INC_PCT);
			workRoundInterval = (int) GetStatusValue(BuffStatusType.WORK_ROUND_INTERVAL);
			AddHandler(Model.UpdatePoint, HandleCured);
		}

		void HandleCured(EventInfo<BattlerEventArgs, Battler> e)
		{
			var battler = e.Sender;
			// Dead battlers are skipped before any other check.
			if (!battler.Live)
			{
				return;
			}
			var battlerArgs = e.Args as _Firer;
			if (!CheckValid(battlerArgs.Firer))
			{
				return;
			}
			// Interval of zero applies on every update.
			if (workRoundInterval > 0 && currRound % workRoundInterval != 0)
			{
				return;
			}
			int value = 0;
			if (increase > 0)
			{
				value = increase;
			}
			if (increasePct > 0)
			{
				value += (int)(battler.MaxHP * BattleUtil.PCT2Float(increasePct));
			}
			// This is called even when both settings are zero, with a value of 0.
			battler.Cured(value, this);
		}
	}
}
