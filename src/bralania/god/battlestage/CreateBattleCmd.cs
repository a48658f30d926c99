/*
 * Stage command, derived directly from StageCmd rather than TimeoutCmd, that tells the stage
 * battlefield the battle was created and completes one frame later.
 */
using System.Collections;

namespace bralania.god.battlestage
{
	public class CreateBattleCmd : StageCmd
	{
		protected CreateBattleCmd ()
		{
		}

		public static CreateBattleCmd Create ()
		{
			return new CreateBattleCmd ();
		}

		public override IEnumerator Execute (StageBattlefield battlefield)
		{ 	
			battlefield.OnBattleCreated ();	
			yield return null;
		}
	}
}
