/*
 * Counterpart of UseSkillEndCmd: it tells the marked battler that the skill with this ID starts.
 * Execute runs at once and finishes without yielding anything.
 */
using System.Collections;
using bralania.god.battle;
using bralania.god.basal;
using UnityEngine;

namespace bralania.god.battlestage
{
	/// <summary>
	/// The releaser starts to use a skill.
	/// </summary>
	public class UseSkillStartCmd : StageCmd
	{
		private BattlerMark battlerMark;
		private long skillID;

		protected UseSkillStartCmd (BattlerMark battlerMark, long skillID)
		{
			this.battlerMark = battlerMark;
			this.skillID = skillID;
		}

		public static UseSkillStartCmd Create (BattlerMark battlerMark, long skillID)
		{
			return new UseSkillStartCmd (battlerMark, skillID);
		}

		public override IEnumerator Execute (StageBattlefield battlefield)
		{
			// Nothing waits here, so the skill start completes in the same step the command runs.
			battlefield.GetBattler (battlerMark).UseSkillStart (skillID);
			yield break;
		}
	}
}
