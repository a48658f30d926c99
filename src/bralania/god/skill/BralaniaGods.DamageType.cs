using System;

namespace bralania.god.skill
{
	/// <summary>
	/// 伤害类型
	/// </summary>
	[Flags]
	public enum DamageType : int
	{
		/// <summary>
		/// 物理伤害
		/// </summary>
		PHYSICAL = 1 << 0,

		/// <summary>
		/// 法术伤害
		/// </summary>
		MAGICAL = 1 << 1,

		/// <summary>
		/// 真实伤害
		/// </summary>
		TRUE = 1 << 2,
	}

	public static class DamageTypes
	{
		public static bool HasType(this DamageType self, DamageType type)
		{
			// True if any requested kind is present, e.g. PHYSICAL|TRUE matches PHYSICAL.
			return (self & type) != 0;
		}
	}
}
