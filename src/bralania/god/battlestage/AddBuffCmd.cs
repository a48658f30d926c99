/*
 * Timed stage command that, when run, attaches a buff to the battler the mark targets, building it
 * from the mark and the skill the battlefield resolves for that mark, then holds the command for
 * the buff model's stage work time.
 */
using System.Collections;
using bralania.core;
using bralania.god.battle;
using UnityEngine;

namespace bralania.god.battlestage
{
	public class AddBuffCmd : TimeoutCmd
	{
		private BuffMark buffMark;

		protected AddBuffCmd (int delay, int timeout, BuffMark buffMark) : base(delay, timeout)
		{
			this.buffMark = buffMark;
		}

		public static AddBuffCmd Create (int delay, int timeout, BuffMark buffMark)
		{
			return new AddBuffCmd (delay, timeout, buffMark);
		}

		protected override IEnumerator DelayExecute (StageBattlefield battlefield)
		{
			StageBattler battler = battlefield.GetBattler (buffMark.BuffTargetID);
			StageSkill skill = battlefield.GetSkill (buffMark);
			StageBuff buff = StageBuff.Create (buffMark, skill);
			battler.AddBuff (buff);

			// StageWorkTimeout is in milliseconds: 1500 becomes a 1.5 second wait, and zero or
			// less skips the wait.
			if (buff.Model.StageWorkTimeout > 0)
				yield return new WaitForSeconds (buff.Model.StageWorkTimeout / 1000f);
		}
	}
}
