/*
 * Describes one castle in a union war camp: its guard player, position Index, stars, defending
 * formation and the level entries added to it. Power and NameColor are looked up on each read. The
 * color comes from the castle model registered for Index, so such a model must exist.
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
	internal class UnionWarCastleInfo
	{
		private List<UnionWarCastleLevelInfo> levelList = new List<UnionWarCastleLevelInfo> ();

		public UnionWarCastleInfo ()
		{
			// Created up front so Power can be read before a formation is assigned.
			this.Formation = new FighterFormation ();
		}

		public long UnionID{ get; set; }

		public long PlayerID{ get; set; }

		public int PlayerHeadID{ get; set; }

		public int PlayerLevel{ get; set; }

		public string GuardName{ get; set; }

		public int Index{ get; set; }

		public int Star{ get; set; }

		public int Power {
			get {
				return Formation.Power;
			}
		}

		public bool IsMyself {
			get {
				return DomainUtil.Player.PlayerID.Equals (PlayerID);
			}
		}

		public FighterFormation Formation{ get; set; }

		public UnionWarCampType CampType{ get; set; }

		/// <summary>
		/// A castle counts as empty when no guard name is set, meaning null or an empty string.
		/// </summary>
		public bool Empty {
			get {
				return string.IsNullOrEmpty (GuardName);
			}
		}

		public void AddLevel (UnionWarCastleLevelInfo info)
		{
			levelList.Add (info);
		}

		public List<UnionWarCastleLevelInfo> GetLevelList ()
		{
			levelList.Sort (delegate (UnionWarCastleLevelInfo x, UnionWarCastleLevelInfo y) {
				return x.ID.CompareTo (y.ID);
			});
			return levelList;
		}

		public GodColor NameColor {
			get {
				return Model.GodColor;
			}
		}

		public void ClearLevel ()
		{
			levelList.Clear ();
		}

		private UnionWarCastleModel Model {
			get {
				return DomainUtil.UnionWarModelOwner.GetCastleModel (Index);
			}
		}
	}
}
