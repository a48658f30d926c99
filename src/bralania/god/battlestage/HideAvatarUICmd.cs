/*
 * After the delay, walks the current battler list once and hides the bars of each battler that has
 * an avatar. The work ends in that same frame, so the command lasts delay plus timeout.
 */
using System.Collections;
using bralania.god.battle;
using bralania.god.basal;
using UnityEngine;

namespace bralania.god.battlestage
{
	/// <summary>
	/// Hides the HP/MP bars of every battler still on the field.
	/// </summary>
	public class HideAvatarUICmd : TimeoutCmd
	{

		protected HideAvatarUICmd (int delay, int timeout) : base (delay, timeout)
		{
		}

		public static HideAvatarUICmd Create (int delay, int timeout)
		{
			return new HideAvatarUICmd (delay, timeout);
		}

		protected override IEnumerator DelayExecute (StageBattlefield battlefield)
		{
			foreach (StageBattler battler in battlefield.GetCurrBattlerList (null)) {
				if (battler.Avatar != null) {
					battler.Avatar.HideUI ();
				}
			}
			yield break;
		}
	}
}
