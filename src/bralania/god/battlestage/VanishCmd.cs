/*
 * Stage command that runs the Vanish coroutine of the battler named by its mark, through its
 * TimeoutCmd base. It passes its delay and a timeout of 0 to the base.
 */
using System.Collections;
using bralania.god.battle;
using bralania.god.basal;
using UnityEngine;

namespace bralania.god.battlestage
{
	/// <summary>
	/// Fades a dead battler's avatar out.
	/// </summary>
	public class VanishCmd : TimeoutCmd
	{
		private BattlerMark battlerMark;

		protected VanishCmd (int delay, BattlerMark battlerMark) : base (delay, 0)
		{
			this.battlerMark = battlerMark;
		}

		public static VanishCmd Create (int delay, BattlerMark battlerMark)
		{
			return new VanishCmd (delay, battlerMark);
		}

		protected override IEnumerator DelayExecute (StageBattlefield battlefield)
		{
			// The enumerator that Vanish returns is yielded instead of ending at once, so a runner
			// that steps nested enumerators waits for the fade.
			yield return battlefield.GetBattler (battlerMark).Vanish ();
		}
	}
}
