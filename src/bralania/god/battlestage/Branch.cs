/*
 * Holds stage commands grouped by lifecycle phase and plays them phase by phase. Start walks the
 * phases after READY in the order StageBattlerLifecycles gives, runs each phase's commands, and
 * removes that phase once it is done. Within a phase, each command runs through ExecuteCmd wrapped
 * in FiberJoin and is yielded in turn. AddCmd rejects READY because Start never runs it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using bralania.core;
using bralania.god.basal;

namespace bralania.god.battlestage
{
	public class Branch : IDisposable
	{

		private StageBattlefield battlefield;

		/// <summary>
		/// Phases without commands have no entry; Start removes each entry after running it.
		/// </summary>
		private Dictionary<StageLifecycle, List<StageCmd>> cmdMap = new Dictionary<StageLifecycle, List<StageCmd>> ();

		private Branch ()
		{
		}

		private static Logger log = LogContext.GetLogger ("Branch");

		public StageBattlefield Battlefield {
			get {
				return battlefield;
			}
		}

		public static Branch Create (StageBattlefield battlefield)
		{
			Branch obj = new Branch ();
			obj.battlefield = battlefield;

			return obj;
		}

		public IEnumerator Start ()
		{
			// Starts at READY and advances before checking, so READY itself is never executed.
			StageLifecycle lifecycle = StageLifecycle.READY;
			while (StageBattlerLifecycles.HasNext (lifecycle)) {
				lifecycle = StageBattlerLifecycles.GetNext (lifecycle);
				if (cmdMap.ContainsKey (lifecycle)) {
					List<StageCmd> cmdList = this.cmdMap [lifecycle];
					yield return ExecuteCmdList (cmdList, lifecycle);
					foreach (StageCmd cmd in cmdList) {
						cmd.Dispose ();
					}
					cmdMap.Remove (lifecycle);
				}

				// Yields a frame after every phase, including phases with no commands.
				yield return null;
			}
			
			yield return null;
		}

		public void AddCmd (StageLifecycle lifecycle, StageCmd cmd)
		{
			// Commands added for READY would never run, so they are refused.
			if (lifecycle == StageLifecycle.READY) {
				throw new Exception ("不能使用此声明周期:" + Enums.GetName(lifecycle));
			}
			List<StageCmd> cmdList;
			if (cmdMap.ContainsKey (lifecycle)) {
				cmdList = cmdMap [lifecycle];
			} else {
				cmdList = new List<StageCmd> ();
				cmdMap [lifecycle] = cmdList;
			}
			cmdList.Add (cmd);
		}

		private IEnumerator ExecuteCmdList (List<StageCmd> cmdList, StageLifecycle lifecycle)
		{
			foreach (StageCmd cmd in cmdList) {
				yield return FiberJoin.Create (ExecuteCmd (cmd, lifecycle));
			}
		}

		private IEnumerator ExecuteCmd (StageCmd cmd, StageLifecycle lifecycle)
		{
			yield return cmd.Execute (battlefield);
			cmd.Dispose ();
		}

		public void Dispose ()
		{
			// After this, AddCmd and Start cannot be used.
			cmdMap.Clear ();
			cmdMap = null;
		}
	}
}
