/*
 * Stage command that, once its TimeoutCmd base calls DelayExecute, finds the battler by its mark
 * on the battlefield and sets the given avatar state on it. The delay and timeout go to the base
 * unchanged.
 */
using System.Collections;
using bralania.god.battle;
using bralania.god.basal;
using UnityEngine;

namespace bralania.god.battlestage
{
	/// <summary>
	/// Sets an animator trigger on a battler's avatar.
	/// </summary>
	public class TriggerAvatarCmd : TimeoutCmd
	{
		private BattlerMark battlerMark;
		private AvatarState state;

		protected TriggerAvatarCmd (int delay, int timeout, BattlerMark battlerMark, AvatarState state) : base (delay, timeout)
		{
			this.battlerMark = battlerMark;
			this.state = state;
		}

		public static TriggerAvatarCmd Create (int delay, int timeout, BattlerMark battlerMark, AvatarState state)
		{
			return new TriggerAvatarCmd (delay, timeout, battlerMark, state);
		}

		protected override IEnumerator DelayExecute (StageBattlefield battlefield)
		{
			// The coroutine ends right after setting the trigger, so this command does not wait
			// for the animation to play.
			battlefield.GetBattler (battlerMark).TriggerAvatar (state);
			yield break;
		}
	}
}
