using System.Collections;
using UnityEngine;

namespace bralania.god.battlestage
{
	/// <summary>
	/// A command that starts its work after delay milliseconds and lasts at least timeout
	/// milliseconds from that start; work that takes longer is waited for. Create gives a command
	/// with no work of its own, a plain pause of delay + timeout.
	/// </summary>
	public class TimeoutCmd : StageCmd
	{
		private int delay;
		private int timeout;

		protected TimeoutCmd (int delay, int timeout)
		{
			this.delay = delay;
			this.timeout = timeout;
		}

		public static TimeoutCmd Create (int delay, int timeout)
		{
			return new TimeoutCmd (delay, timeout);
		}

		public int Timeout {
			get {
				return timeout;
			}
		}

		public override IEnumerator Execute (StageBattlefield battlefield)
		{
			if (delay > 0) {
				yield return new WaitForSeconds (delay / 1000f);
			}
			float start = Time.time;
			yield return DelayExecute (battlefield);
			float left = timeout / 1000f - (Time.time - start);
			if (left > 0) {
				yield return new WaitForSeconds (left);
			}
		}

		/// <summary>
		/// The work done once the delay has passed.
		/// </summary>
		protected virtual IEnumerator DelayExecute (StageBattlefield battlefield)
		{
			yield break;
		}
	}
}
