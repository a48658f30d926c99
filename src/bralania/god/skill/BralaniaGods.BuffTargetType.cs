/*
 * Turns a buff target flag into the battlers it names, lazily yielding the releaser, the target,
 * or both in that order.
 */
using System.Collections.Generic;
using bralania.god.battle;
namespace bralania.god.skill
{
	/// <summary>
	/// Buff目标类型
	/// </summary>
	public enum BuffTargetType
	{
		/// <summary>
		/// 技能释放者.
		/// </summary>
		RELEASER = 0x1 << 0,

		/// <summary>
		/// 技能目标
		/// </summary>
		TARGET = 0x1 << 1,

		/// <summary>
		/// 技能释放者和目标
		/// </summary>
		BOTH = RELEASER | TARGET,
	}

	public static class BuffTargetTypes
	{
		/// <summary>
		/// This returns an enumerator, not an enumerable, so callers call MoveNext themselves;
		/// nothing runs until the first call.
		/// </summary>
		public static IEnumerator<Battler> GetBuffTargets(
			this BuffTargetType self,
			Battler skillReleaser,
			Battler skillTarget
		)
		{
			// Any other value, such as 0, yields nothing.
			switch (self)
			{
				case BuffTargetType.RELEASER: yield return skillReleaser; break;
				case BuffTargetType.TARGET: yield return skillTarget; break;
				case BuffTargetType.BOTH:
					yield return skillReleaser;
					yield return skillTarget;
					break;
			}
		}
	}
}
