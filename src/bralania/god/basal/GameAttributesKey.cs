/*
 * Named string constants for game attribute keys, so callers use one shared value instead of
 * repeating literals.
 */
using UnityEngine;

namespace bralania.god.basal{
	public static class GameAttributesKey{

		public static readonly string NUM = "num";
		public static readonly string COUNT_NEXT = "countNext";
		public static readonly string LEVEL = "level";
		public static readonly string STAR = "star";
		/// <summary>
		/// TIMES is typed object, not string, although it holds a string.
		/// </summary>
		public static readonly object TIMES = "times";
		public static readonly string SKILL = "skill";
		public static readonly string GROWTH_FIGHTER = "fighter";
		public static readonly string EXP = "exp";
		public static readonly string GOODS = "goods";
	}
}
