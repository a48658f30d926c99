/*
 * Maps each battle mark to a star count and a win flag, read through extension methods on
 * BattleMark.
 */
using UnityEngine;
using System.Collections.Generic;
using ED2 = ED2<int, bool>;
	
namespace bralania.god.basal {
	public static class BattleMarks {
		
		private static Dictionary<BattleMark, ED2> DATA;
		
		static BattleMarks(){
			Dictionary<BattleMark, ED2> dataMap = new  Dictionary<BattleMark, ED2>();
			// NO_PASS gives 0 stars and no win; A, B and C give 3, 2 and 1 stars, and all three
			// count as wins.
			dataMap.Add(BattleMark.NO_PASS, ED2.N(0, false ));
			dataMap.Add(BattleMark.A, ED2.N(3, true ));
			dataMap.Add(BattleMark.B, ED2.N(2, true ));
			dataMap.Add(BattleMark.C, ED2.N(1, true ));
			BattleMarks.DATA = dataMap;
		}
		
		public static int GetStarNum(this BattleMark self) {
			return DATA[self].V1;
		}
		
		public static bool IsWin(this BattleMark self) {
			return DATA[self].V2;
		}
		
	}
	
}
