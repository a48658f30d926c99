/*
 * Creates a new battle object for a fighter type by calling the delegate stored for that type.
 */
using UnityEngine;
using System.Collections.Generic;
using bralania.god.battle;

namespace bralania.god.basal {
	public static class  FighterTypes {

		private static Dictionary<FighterType, ED1<CreateFunc>> dataMap;

		static FighterTypes () {
			Dictionary<FighterType, ED1<CreateFunc>> dm = new Dictionary<FighterType, ED1<CreateFunc>>();
			// Only LORD gets a LordBattler. GENERAL, TOTEM and MONSTER all get a RobotBattler, and
			// each CreateBattler call builds a fresh instance.
			dm.Add(FighterType.LORD, ED1<CreateFunc>.N(() => { return new LordBattler(); }));
			dm.Add(FighterType.GENERAL, ED1<CreateFunc>.N(() => { return new RobotBattler(); }));
			dm.Add(FighterType.TOTEM, ED1<CreateFunc>.N(() => { return new RobotBattler(); }));
			dm.Add(FighterType.MONSTER, ED1<CreateFunc>.N(() => { return new RobotBattler(); }));

			dataMap = dm;
		}

		/// <summary>
		/// A type missing from the table throws KeyNotFoundException.
		/// </summary>
		public static GodBattler CreateBattler(this FighterType self){
			return dataMap [self].V1 ();
		}

		delegate GodBattler CreateFunc();
	}
}
