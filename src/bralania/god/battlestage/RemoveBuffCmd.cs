/*
 * After the delay, finds the holder through the buff mark's target ID and asks it to drop that
 * buff, then pads out the rest of the timeout. The holder is looked up when the command runs, not
 * when it is created.
 */
using System.Collections;
using bralania.god.battle;
using bralania.god.basal;
using UnityEngine;

namespace bralania.god.battlestage
{
	/// <summary>
	/// Takes a buff off the stage battler that holds it.
	/// </summary>
	public class RemoveBuffCmd : TimeoutCmd
	{
		private BuffMark buffMark;

		protected RemoveBuffCmd (int delay, int timeout, BuffMark buffMark) : base (delay, timeout)
		{
			this.buffMark = buffMark;
		}

		public static RemoveBuffCmd Create (int delay, int timeout, BuffMark buffMark)
		{
			return new RemoveBuffCmd (delay, timeout, buffMark);
		}

		protected override IEnumerator DelayExecute (StageBattlefield battlefield)
		{
			battlefield.GetBattler (buffMark.BuffTargetID).RemoveBuff (buffMark);
			yield break;
		}
	}
}
