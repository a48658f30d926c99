using System.Collections;
using bralania.god.battle;
using bralania.god.basal;
using UnityEngine;

namespace bralania.god.battlestage
{
	/// <summary>
	/// Moves the stage on to the next wave.
	/// </summary>
	public class NextWaveCmd : StageCmd
	{

		protected NextWaveCmd ()
		{
		}

		public static NextWaveCmd Create ()
		{
			return new NextWaveCmd ();
		}

		public override IEnumerator Execute (StageBattlefield battlefield)
		{
			battlefield.NextWave ();
			yield break;
		}
	}
}
