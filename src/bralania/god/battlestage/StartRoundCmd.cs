/*
 * Hands the round number it was built with to the battlefield when run, and finishes without
 * waiting. The branch then goes straight on to its next command.
 */
using System.Collections;
using bralania.god.battle;
using bralania.god.basal;
using UnityEngine;

namespace bralania.god.battlestage
{
	/// <summary>
	/// A round starts; the stage keeps its number.
	/// </summary>
	public class StartRoundCmd : StageCmd
	{
		private int round;

		protected StartRoundCmd (int round)
		{
			this.round = round;
		}

		public static StartRoundCmd Create (int round)
		{
			return new StartRoundCmd (round);
		}

		public override IEnumerator Execute (StageBattlefield battlefield)
		{
			battlefield.OnRoundStart (round);
			yield break;
		}
	}
}
