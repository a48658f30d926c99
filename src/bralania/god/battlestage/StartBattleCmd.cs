/*
 * Notifies the battlefield that the current wave's battle has begun and ends in the same frame.
 * The branch's next command therefore follows at once.
 */
using System.Collections;
using bralania.god.battle;
using bralania.god.basal;
using UnityEngine;

namespace bralania.god.battlestage
{
	/// <summary>
	/// The battle of the current wave starts.
	/// </summary>
	public class StartBattleCmd : StageCmd
	{

		protected StartBattleCmd ()
		{
		}

		public static StartBattleCmd Create ()
		{
			return new StartBattleCmd ();
		}

		public override IEnumerator Execute (StageBattlefield battlefield)
		{
			battlefield.OnBattleStart ();
			yield break;
		}
	}
}
