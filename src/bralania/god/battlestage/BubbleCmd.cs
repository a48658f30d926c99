/*
 * Timed stage command that shows a speech bubble of a given type and text over one battler's
 * avatar and completes one frame later.
 */
using System.Collections;
using bralania.god.battle;

namespace bralania.god.battlestage
{
	public class BubbleCmd : TimeoutCmd
	{
		private BattlerMark battlerMark;
		private BubbleType type;
		private string content;

		protected BubbleCmd (int delay, int timeout, BattlerMark battlerMark, BubbleType type, string content)
			: base (delay, timeout)
		{
			this.battlerMark = battlerMark;
			this.type = type;
			this.content = content;
		}

		public static BubbleCmd Create (int delay, int timeout, BattlerMark battlerMark, BubbleType type, string content)
		{
			return new BubbleCmd (delay, timeout, battlerMark, type, content);
		}

		protected override IEnumerator DelayExecute (StageBattlefield battlefield)
		{
			StageBattler battler = battlefield.GetBattler (battlerMark);
			battler.Avatar.Bubble (type, content);
			yield return null;
		}
	}
}
