using System;
using bralania.god.battle;
namespace bralania.god.skill
{
	/// <summary>
	/// 攻击判定
	/// </summary>
	[Flags]
	public enum JudgeHit : long
	{
		NONE   = 0x0L,

		/// <summary>
		/// 命中
		/// </summary>
		HIT    = 0x1L << 0,

		/// <summary>
		/// 暴击
		/// </summary>
		CRIT   = 0x1L << 1,

		/// <summary>
		/// 闪避
		/// </summary>
		DODGE  = 0x1L << 2,

		/// <summary>
		/// 格挡
		/// </summary>
		BLOCK  = 0x1L << 3,

		/// <summary>
		/// 抵抗
		/// </summary>
		RESIST = 0x1L << 4,
	}

	public static class JudgeHits
	{
		public static bool HasType(this JudgeHit self, JudgeHit type)
		{
			// True when any bit of type is set in self, so a combined mask matches if one flag is
			// present; NONE never matches.
			return (self & type) != 0;
		}
	}
}
