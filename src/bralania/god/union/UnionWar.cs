/*
 * Groups the two camps of a union war and creates each camp on its first request, so GetCamp never
 * returns null. Castle queries and clears are forwarded to the chosen camp.
 */
using System;
using System.Collections.Generic;
using bralania.god.basal;
using bralania.core;
using bralania.god.ranking;
using bralania.god.common;
using bralania.god.fighter;

namespace bralania.god.union
{
	internal class UnionWar
	{

		public UnionWar ()
		{
		}

		public long ID{ get; set; }

		public long EndTime{ get; set; }

		private Dictionary<UnionWarCampType, UnionWarCamp> campMap = new Dictionary<UnionWarCampType, UnionWarCamp> ();

		public UnionWarCamp GetCamp (UnionWarCampType type)
		{
			if (!campMap.ContainsKey (type)) {
				campMap.Add (type, new UnionWarCamp ());
			}
			return campMap [type];
		}

		public UnionWarCamp GetCamp (long unionID)
		{
			// The camp is picked by comparing with the player's own union ID, not looked up: any
			// other ID, even one belonging to neither side, resolves to OPPONENT.
			if (unionID.Equals (DomainUtil.Player.UnionID)) {
				return GetCamp (UnionWarCampType.OWN_SIDE);
			}
			return GetCamp (UnionWarCampType.OPPONENT);
		}

		public List<UnionWarCastleInfo> GetCastleList (UnionWarCampType type)
		{
			return GetCamp (type).GetCastleList ();
		}

		public UnionWarCastleInfo GetCastle (UnionWarCampType type, int index)
		{
			return GetCamp (type).GetCastle (index);
		}

		public UnionWarCastleInfo GetCastle (long unionID, int index)
		{
			return GetCamp (unionID).GetCastle (index);
		}

		public void Clear (UnionWarCampType type)
		{
			GetCamp (type).Clear ();
		}
	}
}
