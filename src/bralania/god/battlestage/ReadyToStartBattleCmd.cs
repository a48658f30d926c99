using System.Collections;
using bralania.god.battle;
using bralania.god.basal;
using UnityEngine;

namespace bralania.god.battlestage
{
	/// <summary>
	/// Everyone stands ready: the operation UI opens and listeners are told.
	/// </summary>
	public class ReadyToStartBattleCmd : StageCmd
	{

		protected ReadyToStartBattleCmd ()
		{
		}

		public static ReadyToStartBattleCmd Create ()
		{
			return new ReadyToStartBattleCmd ();
		}

		public override IEnumerator Execute (StageBattlefield battlefield)
		{
			battlefield.OnReadyToStartBattle ();
			yield break;
		}
	}
}
