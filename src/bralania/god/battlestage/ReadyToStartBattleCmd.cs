using System.Collections;
using bralania.god.battle;
using bralania.god.basal;
using UnityEngine;

namespace bralania.god.battlestage
{
	/// <summary>
	/// Everyone stands ready: the HP/MP bars of the battlers still on the field come on, the
	/// operation UI opens and listeners are told.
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
			foreach (StageBattler battler in battlefield.GetCurrBattlerList (null)) {
				if (battler.Avatar != null && !battler.Vanished) {
					battler.Avatar.ShowUI ();
				}
			}
			battlefield.OnReadyToStartBattle ();
			yield break;
		}
	}
}
