/*
 * Forwards the show flag to the stage root as soon as a branch runs it, with no wait of its own.
 * True shows the tip and false hides it, so hiding takes a second command.
 */
using System.Collections;
using bralania.god.battle;
using bralania.god.basal;
using UnityEngine;

namespace bralania.god.battlestage
{
	/// <summary>
	/// Shows or hides the next-battle tip.
	/// </summary>
	public class ShowBattleNextTipCmd : StageCmd
	{
		private bool show;

		protected ShowBattleNextTipCmd (bool show)
		{
			this.show = show;
		}

		public static ShowBattleNextTipCmd Create (bool show)
		{
			return new ShowBattleNextTipCmd (show);
		}

		public override IEnumerator Execute (StageBattlefield battlefield)
		{
			battlefield.Root.ShowNextBattleTip (show);
			yield break;
		}
	}
}
