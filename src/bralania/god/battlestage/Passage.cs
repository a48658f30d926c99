using System;
using System.Collections;
using System.Collections.Generic;
using bralania.god.battle;

namespace bralania.god.battlestage
{
	/// <summary>
	/// The motions between two passage ends. It is ready once its end has come; Start lays every
	/// motion's commands into one branch, in the order the motions came, and runs the branch.
	/// </summary>
	public class Passage : IDisposable
	{
		private StageBattlefield battlefield;
		private List<BattleMotion> motionList = new List<BattleMotion> ();
		private bool ready;
		private Branch branch;

		private Passage ()
		{
		}

		public static Passage Create (StageBattlefield battlefield)
		{
			Passage passage = new Passage ();
			passage.battlefield = battlefield;
			return passage;
		}

		public bool Ready {
			get {
				return ready;
			}
		}

		public void AddMotion (BattleMotion motion)
		{
			motionList.Add (motion);
		}

		public void MotionEnd ()
		{
			ready = true;
		}

		public IEnumerator Start ()
		{
			branch = Branch.Create (battlefield);
			foreach (BattleMotion motion in motionList) {
				motion.Execute (branch);
			}
			yield return branch.Start ();
		}

		public void Dispose ()
		{
			if (branch != null) {
				branch.Dispose ();
				branch = null;
			}
			motionList.Clear ();
			battlefield = null;
		}
	}
}
