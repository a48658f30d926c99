/*
 * Gives each fight adept a fixed integer index, read with GetIndex.
 */
using UnityEngine;
using System.Collections.Generic;
using ED1 = ED1<int>;

namespace bralania.god.basal {
	public static class  FightAdepts {

		private static Dictionary<FightAdept, ED1> indexMap;

		static FightAdepts (){
			Dictionary<FightAdept, ED1> dataMap = new Dictionary<FightAdept, ED1>();
			dataMap.Add(FightAdept.SHIELDS, ED1.N(3));
			dataMap.Add(FightAdept.AID, ED1.N(4));
			dataMap.Add(FightAdept.OUTPUT, ED1.N(0));

			FightAdepts.indexMap = dataMap;
		}

		/// <summary>
		/// SHIELDS gives 3, AID gives 4 and OUTPUT gives 0; an adept missing from the table throws
		/// KeyNotFoundException.
		/// </summary>
		public static int GetIndex(this FightAdept self){
			return indexMap[self].V1;
		}
	}
}
