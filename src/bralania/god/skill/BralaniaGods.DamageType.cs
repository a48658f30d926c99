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
		/// 无类型: an empty DAM_TYPE set; buffs read it as "no damage type filter"
		/// </summary>
		_NULL = 0,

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

		/// <summary>
		/// 任意类型: every kind, so buffs that test it need no damage type filter
		/// </summary>
		ANY = PHYSICAL | MAGICAL | TRUE,

		/// <summary>
		/// 物理伤害 (short name)
		/// </summary>
		PHY = PHYSICAL,

		/// <summary>
		/// 法术伤害 (short name)
		/// </summary>
		MAG = MAGICAL,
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
