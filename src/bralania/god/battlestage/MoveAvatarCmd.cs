/*
 * Waits out the delay, then starts the avatar's move and polls the returned result once a frame
 * until it finishes. The timeout is fixed at zero, so the command ends exactly when the move does.
 * A battler without an avatar ends the command at once.
 */
using System.Collections;
using bralania.god.battle;
using bralania.god.basal;
using UnityEngine;

namespace bralania.god.battlestage
{
	/// <summary>
	/// Moves a battler's avatar to a point of the stage in duration seconds.
	/// </summary>
	public class MoveAvatarCmd : TimeoutCmd
	{
		private BattlerMark battlerMark;
		private Vector2 point;
		private float duration;

		protected MoveAvatarCmd (int delay, BattlerMark battlerMark, Vector2 point, float duration) : base (delay, 0)
		{
			this.battlerMark = battlerMark;
			this.point = point;
			this.duration = duration;
		}

		public static MoveAvatarCmd Create (int delay, BattlerMark battlerMark, Vector2 point, float duration)
		{
			return new MoveAvatarCmd (delay, battlerMark, point, duration);
		}

		protected override IEnumerator DelayExecute (StageBattlefield battlefield)
		{
			StageBattler battler = battlefield.GetBattler (battlerMark);
			if (battler.Avatar == null) {
				yield break;
			}
			CResult result = battler.Avatar.MoveTo (point, duration);
			while (!result.IsFinished) {
				yield return null;
			}
		}
	}
}
