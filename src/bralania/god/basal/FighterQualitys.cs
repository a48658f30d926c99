/*
 * Describes each fighter quality tier by its colour family, its sub-tier suffix and its full
 * display label, read through extension methods on FighterQuality. The tiers form colour bands:
 * each band starts with a base tier, may add numbered steps, and all steps in a band share one
 * GodColor.
 */
using System.Collections.Generic;
using ED3 = ED3<bralania.god.basal.GodColor, string, string>;
using UnityEngine;

namespace bralania.god.basal {
	public static class FighterQualitys {
		
		private static Dictionary<FighterQuality, ED3> DATA;
		
		static FighterQualitys() {
			Dictionary<FighterQuality, ED3> dataMap = new Dictionary<FighterQuality, ED3>();
			// Each entry holds colour, suffix and label. Base tiers use an empty suffix, so
			// GetFighterQualityNumDesc gives an empty string for GREEN, while GREEN_1 gives +1
			// with the same colour.
			dataMap.Add(FighterQuality.WHITE, ED3.N(GodColor.WHITE, string.Empty, "白"));
			dataMap.Add(FighterQuality.GREEN, ED3.N(GodColor.GREEN, string.Empty, "绿"));
			dataMap.Add(FighterQuality.GREEN_1, ED3.N(GodColor.GREEN, "+1", "绿+1"));
			dataMap.Add(FighterQuality.BLUE, ED3.N(GodColor.BLUE, string.Empty, "蓝"));
			dataMap.Add(FighterQuality.BLUE_1, ED3.N(GodColor.BLUE, "+1", "蓝+1"));
			dataMap.Add(FighterQuality.BLUE_2, ED3.N(GodColor.BLUE, "+2", "蓝+2"));
			dataMap.Add(FighterQuality.PURPLE, ED3.N(GodColor.PURPLE, string.Empty, "紫"));
			dataMap.Add(FighterQuality.PURPLE_1, ED3.N(GodColor.PURPLE, "+1", "紫+1"));
			dataMap.Add(FighterQuality.PURPLE_2, ED3.N(GodColor.PURPLE, "+2", "紫+2"));
			dataMap.Add(FighterQuality.PURPLE_3, ED3.N(GodColor.PURPLE, "+3", "紫+3"));
			dataMap.Add(FighterQuality.ORANGE, ED3.N(GodColor.ORANGE, string.Empty, "橙"));
			dataMap.Add(FighterQuality.ORANGE_1, ED3.N(GodColor.ORANGE, "+1", "橙+1"));
			dataMap.Add(FighterQuality.ORANGE_2, ED3.N(GodColor.ORANGE, "+2", "橙+2"));
			dataMap.Add(FighterQuality.ORANGE_3, ED3.N(GodColor.ORANGE, "+3", "橙+3"));
			dataMap.Add(FighterQuality.GOLD, ED3.N(GodColor.GOLD, string.Empty, "金"));
			FighterQualitys.DATA = dataMap;
		}
		
		/// <summary>
		/// Returns only the colour family; GodColors.GetColor turns it into an actual Color.
		/// </summary>
		public static GodColor GetGodColor(this FighterQuality self) {
			return FighterQualitys.DATA[self].V1;
		}
		public static string GetFighterQualityNumDesc(this FighterQuality self){
			return FighterQualitys.DATA[self].V2;
		}
		public static string GetFighterQualityDesc(this FighterQuality self){
			return FighterQualitys.DATA[self].V3;
		}
	}
	
}
