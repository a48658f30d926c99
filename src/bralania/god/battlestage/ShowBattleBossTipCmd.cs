/*
 * Passes its flag straight to the stage root when run and finishes in the same frame. The same
 * class both shows and hides the tip, so a pair of these commands brackets it.
 */
using System.Collections;
using bralania.god.battle;
using bralania.god.basal;
using UnityEngine;

namespace bralania.god.battlestage
{
	/// <summary>
	/// Shows or hides the boss-coming tip.
	/// </summary>
	public class ShowBattleBossTipCmd : StageCmd
	{
		private bool show;

		protected ShowBattleBossTipCmd (bool show)
		{
			this.show = show;
		}

		public static ShowBattleBossTipCmd Create (bool show)
		{
			return new ShowBattleBossTipCmd (show);
		}

		public override IEnumerator Execute (StageBattlefield battlefield)
		{
			battlefield.Root.ShowBossBattleTip (show);
			yield break;
		}
	}
}
