using System.Collections;
using bralania.god.battle;
using bralania.god.basal;
using UnityEngine;

namespace bralania.god.battlestage
{
	/// <summary>
	/// Shows the battle-start tip for its time, then hides it.
	/// </summary>
	public class ShowBattleStartTipCmd : StageCmd
	{

		protected ShowBattleStartTipCmd ()
		{
		}

		public static ShowBattleStartTipCmd Create ()
		{
			return new ShowBattleStartTipCmd ();
		}

		public override IEnumerator Execute (StageBattlefield battlefield)
		{
			yield return battlefield.Root.ShowStartBattleTip ();
			battlefield.Root.HideStartBattleTip ();
		}
	}
}
