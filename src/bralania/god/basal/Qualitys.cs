/*
 * Maps each item quality to its GodColor through the GetGodColor extension method on Quality.
 */
using UnityEngine;
using System.Collections.Generic;
using ED1 = ED1<bralania.god.basal.GodColor>;

namespace bralania.god.basal {
	public static class Qualitys {
		
		private static Dictionary<Quality, ED1> qualityColorMap; 
		
		static Qualitys() {
			Dictionary<Quality, ED1> dataMap = new Dictionary<Quality, ED1>();
			dataMap.Add(Quality.WHITE, ED1.N(GodColor.WHITE));
			dataMap.Add(Quality.GREEN, ED1.N(GodColor.GREEN));
			dataMap.Add(Quality.BLUE, ED1.N(GodColor.BLUE));
			dataMap.Add(Quality.PURPLE, ED1.N(GodColor.PURPLE));
			dataMap.Add(Quality.ORANGE, ED1.N(GodColor.ORANGE));
			dataMap.Add(Quality.GOLD, ED1.N(GodColor.GOLD));
			Qualitys.qualityColorMap = dataMap;
		}
		
		/// <summary>
		/// The table covers WHITE through GOLD, one colour per tier; a Quality missing from it
		/// throws KeyNotFoundException.
		/// </summary>
		public static GodColor GetGodColor(this Quality self) {
			return qualityColorMap[self].V1;
		}
		
	}
}
