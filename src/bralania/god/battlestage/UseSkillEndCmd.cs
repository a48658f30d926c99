/*
 * Stage command that tells the battler named by its mark that the skill with this ID has ended. It
 * has no delay or timeout of its own, and Execute finishes without yielding.
 */
using System.Collections;
using bralania.god.battle;
using bralania.god.basal;
using UnityEngine;

namespace bralania.god.battlestage
{
	/// <summary>
	/// The releaser ends the use of a skill.
	/// </summary>
	public class UseSkillEndCmd : StageCmd
	{
		private BattlerMark battlerMark;
		private long skillID;

		protected UseSkillEndCmd (BattlerMark battlerMark, long skillID)
		{
			this.battlerMark = battlerMark;
			this.skillID = skillID;
		}

		public static UseSkillEndCmd Create (BattlerMark battlerMark, long skillID)
		{
			return new UseSkillEndCmd (battlerMark, skillID);
		}

		public override IEnumerator Execute (StageBattlefield battlefield)
		{
			// The skill ID goes to the battler as given, and nothing here checks it.
			battlefield.GetBattler (battlerMark).UseSkillEnd (skillID);
			yield break;
		}
	}
}
