using System.Collections;
using bralania.god.battle;
using bralania.god.basal;
using UnityEngine;

namespace bralania.god.battlestage
{
	/// <summary>
	/// The new wave is in place: the camera may follow it, and the attackers are told to run to their standing points.
	/// </summary>
	public class WillRunToStandingPointCmd : StageCmd
	{

		protected WillRunToStandingPointCmd ()
		{
		}

		public static WillRunToStandingPointCmd Create ()
		{
			return new WillRunToStandingPointCmd ();
		}

		public override IEnumerator Execute (StageBattlefield battlefield)
		{
			battlefield.SetWaveReady ();
			battlefield.WillRunToStandingPointCmd ();
			yield break;
		}
	}
}
