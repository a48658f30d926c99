/*
 * After the delay, multiplies the avatar's scale over the timeout converted to seconds, then waits
 * for the tween. Because the tween and the timeout share one length, the command ends as the tween
 * does; for example, a timeout of 500 gives a 0.5 s tween. With no avatar, only the timeout pause
 * remains.
 */
using System.Collections;
using bralania.god.battle;
using bralania.god.basal;
using UnityEngine;

namespace bralania.god.battlestage
{
	/// <summary>
	/// Multiplies the scale of a battler's avatar, tweened over the timeout.
	/// </summary>
	public class ScaleAvatarCmd : TimeoutCmd
	{
		private BattlerMark battlerMark;
		private float scale;

		protected ScaleAvatarCmd (int delay, int timeout, BattlerMark battlerMark, float scale) : base (delay, timeout)
		{
			this.battlerMark = battlerMark;
			this.scale = scale;
		}

		public static ScaleAvatarCmd Create (int delay, int timeout, BattlerMark battlerMark, float scale)
		{
			return new ScaleAvatarCmd (delay, timeout, battlerMark, scale);
		}

		protected override IEnumerator DelayExecute (StageBattlefield battlefield)
		{
			StageBattler battler = battlefield.GetBattler (battlerMark);
			if (battler.Avatar == null) {
				yield break;
			}
			CResult result = battler.Avatar.MultiplyScale (scale, Timeout / 1000f);
			while (!result.IsFinished) {
				yield return null;
			}
		}
	}
}
