/*
 * Timed stage command that changes one battler's HP or MP by a fixed amount, with the maximum and
 * change type set at creation. The new value is computed from the battler's live HP or MP when the
 * command runs. When the target is the self lord, the lord's MP bar in the battle widget is
 * refreshed afterwards.
 */
using System.Collections;
using System.Collections.Generic;
using bralania.core;
using bralania.god.battle;

namespace bralania.god.battlestage
{
	public class AlterValueCmd : TimeoutCmd
	{
		private BattlerMark battlerMark;
		private int maxValue;
		private int currValue;
		private int alteredValue;
		private AlterValueType type;

		protected AlterValueCmd (int delay, int timeout, BattlerMark battlerMark, int alteredValue, int currValue, int maxValue, AlterValueType type)
			: base (delay, timeout)
		{
			this.battlerMark = battlerMark;
			this.alteredValue = alteredValue;
			this.maxValue = maxValue;
			this.currValue = currValue;
			this.type = type;
		}

		public static AlterValueCmd Create (int delay, int timeout, BattlerMark battlerMark, int alteredValue, int currValue, int maxValue, AlterValueType type)
		{
			return new AlterValueCmd (delay, timeout, battlerMark, alteredValue, currValue, maxValue, type);
		}

		protected override IEnumerator DelayExecute (StageBattlefield battlefield)
		{
			StageBattler battler = battlefield.GetBattler (battlerMark);

			int currHP = battler.HP;
			int currMP = battler.MP;

			// Example: with HP 80, HP_DOWN and alteredValue 30, 50 is passed to UpdateHP together
			// with maxValue; any other type changes nothing.
			switch (this.type) {
				case AlterValueType.HP_UP:
					battler.UpdateHP (currHP + this.alteredValue, maxValue);
					break;
				case AlterValueType.HP_DOWN:
					battler.UpdateHP(currHP - this.alteredValue, maxValue);
					break;
				case AlterValueType.MP_UP:
					battler.UpdateMP(currMP + this.alteredValue, maxValue);
					break;
				case AlterValueType.MP_DOWN:
					battler.UpdateMP(currMP - this.alteredValue, maxValue);
					break;
				default:
					break;
			}

			// The refresh runs for every change type, including HP changes.
			if (battler == battlefield.SelfLord) {
				battlefield.Root.GetBattleWidgetUIController().UpdateMP(battler.MP, battler.MaxMP);
			}

			yield return null;
		}
	}
}
