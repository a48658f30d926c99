/*
 * After the delay, works out where the battler's camp and stage position place its avatar. It
 * plays the run state while the move lasts, then switches the avatar to the ready state. The
 * timeout is zero, so the command ends with the move. A battler without an avatar is skipped and
 * its state is left untouched.
 */
using System.Collections;
using bralania.god.battle;
using bralania.god.basal;
using UnityEngine;

namespace bralania.god.battlestage
{
	/// <summary>
	/// Runs a battler's avatar to its standing point in the current wave, in duration seconds.
	/// </summary>
	public class RunToStandingPointCmd : TimeoutCmd
	{
		private BattlerMark battlerMark;
		private float duration;

		protected RunToStandingPointCmd (int delay, BattlerMark battlerMark, float duration) : base (delay, 0)
		{
			this.battlerMark = battlerMark;
			this.duration = duration;
		}

		public static RunToStandingPointCmd Create (int delay, BattlerMark battlerMark, float duration)
		{
			return new RunToStandingPointCmd (delay, battlerMark, duration);
		}

		protected override IEnumerator DelayExecute (StageBattlefield battlefield)
		{
			StageBattler battler = battlefield.GetBattler (battlerMark);
			if (battler.Avatar == null) {
				yield break;
			}
			float x, y;
			// The point is read when the command runs, so it follows the stage position current at
			// that moment.
			battlefield.PointArea.GetAvatarPoint (battler.Camp, battler.StagePosition, out x, out y);
			battler.TriggerAvatar (AvatarState.RUN);
			CResult result = battler.Avatar.MoveTo (new Vector2 (x, y), duration);
			while (!result.IsFinished) {
				yield return null;
			}
			battler.ResetTriggerAvatar (AvatarState.RUN);
			battler.TriggerAvatar (AvatarState.READY);
		}
	}
}
