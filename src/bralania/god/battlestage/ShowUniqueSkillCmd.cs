/*
 * After the delay, asks the stage root to show the banner for the releaser's avatar ID, camp and
 * skill, and polls each frame until that finishes. It then hides the banner and waits again. A
 * null result from either call counts as already done. The timeout pads the whole command if both
 * steps finish sooner.
 */
using System.Collections;
using bralania.god.battle;
using bralania.god.basal;
using UnityEngine;

namespace bralania.god.battlestage
{
	/// <summary>
	/// Shows the unique-skill banner of the releaser, then hides it.
	/// </summary>
	public class ShowUniqueSkillCmd : TimeoutCmd
	{
		private BattlerMark battlerMark;
		private long skillID;

		protected ShowUniqueSkillCmd (int delay, int timeout, BattlerMark battlerMark, long skillID) : base (delay, timeout)
		{
			this.battlerMark = battlerMark;
			this.skillID = skillID;
		}

		public static ShowUniqueSkillCmd Create (int delay, int timeout, BattlerMark battlerMark, long skillID)
		{
			return new ShowUniqueSkillCmd (delay, timeout, battlerMark, skillID);
		}

		protected override IEnumerator DelayExecute (StageBattlefield battlefield)
		{
			StageBattler battler = battlefield.GetBattler (battlerMark);
			CResult show = battlefield.Root.ShowUniqueSkill (battler.AvatarID, skillID, battler.Camp);
			while (show != null && !show.IsFinished) {
				yield return null;
			}
			CResult hide = battlefield.Root.HideUniqueSKill ();
			while (hide != null && !hide.IsFinished) {
				yield return null;
			}
		}
	}
}
