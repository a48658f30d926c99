/*
 * Drama step that closes the running local battle through LocalBattleService when played, and on
 * skip closes it only if a battle is active.
 */
using System.Collections;
using bralania.god.battle;
using bralania.god.battlestage;
using UnityEngine;
using bralania.god.common;

namespace bralania.god.drama
{
	public class CloseBattleDramaAction : DramaAction
	{
		private CloseBattleDramaAction(){}

		public static CloseBattleDramaAction Create()
		{
			return new CloseBattleDramaAction();
		}

		public override IEnumerator Run ()
		{
		    var battleService = God.GetService<LocalBattleService>();
            battleService.Close();
		    yield return null;
		}

		public override void Skip ()
		{
            // Run closes the battle unconditionally, while a skipped drama only closes it if
            // God.IsInBattle reports a battle in progress.
            if (God.IsInBattle)
            {
                var battleService = God.GetService<LocalBattleService>();
                battleService.Close();
            }
		}
	}
}
