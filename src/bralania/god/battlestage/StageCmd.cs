using System;
using System.Collections;

namespace bralania.god.battlestage
{
	/// <summary>
	/// One step a branch runs in a lifecycle of the stage: Execute is walked as a coroutine, and
	/// Dispose is called once it has run.
	/// </summary>
	public abstract class StageCmd : IDisposable
	{
		protected StageCmd ()
		{
		}

		public abstract IEnumerator Execute (StageBattlefield battlefield);

		public virtual void Dispose ()
		{
		}
	}
}
