/*
 * Timed stage command that tints one battler toward a color and then back to white, changing the
 * blend by one step each frame.
 */
using System.Collections;
using UnityEngine;
using bralania.god.battle;

namespace bralania.god.battlestage
{
	public class AvatarColorCmd : TimeoutCmd
	{
		private BattlerMark battlerMark;
		private Color color;
		private float frame;

		protected AvatarColorCmd (int delay, int timeout, BattlerMark battlerMark, Color color, int frame) : base (delay, timeout)
		{
			this.battlerMark = battlerMark;
			this.color = color;
			this.frame = frame;
		}

		public static AvatarColorCmd Create (int delay, int timeout, BattlerMark battlerMark, Color color, int frame)
		{
			return new AvatarColorCmd (delay, timeout, battlerMark, color, frame);
		}

		protected override IEnumerator DelayExecute (StageBattlefield battlefield)
		{
			StageBattler battler = battlefield.GetBattler (battlerMark);

			Color opacity = color;
			// Plain opaque white as the untinted color.
			Color idle = new Color (1f, 1f, 1f, 1f);

			// frame is a float, so count / frame gives a fractional blend: with frame 4 the tint
			// passes 0, 0.25, 0.5, 0.75 and 1 over five frames, then returns to white over five
			// more.
			for (int count = 0; count <= frame; count++) {
				battler.SetColor (Color.Lerp (idle, opacity, count / frame));
				yield return null;
			}

			for (int count = 0; count <= frame; count++) {
				battler.SetColor (Color.Lerp (opacity, idle, count / frame));
				yield return null;
			}
		}
	}
}
