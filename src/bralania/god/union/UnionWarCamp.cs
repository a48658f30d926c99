/*
 * Holds one side of a union war: its union identity and star count plus its castles. GetCastleList
 * sorts the castles in place by Index and then returns the shared list itself, not a copy.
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
	internal class UnionWarCamp
	{
		private List<UnionWarCastleInfo> castleList = new List<UnionWarCastleInfo> ();

		public UnionWarCamp ()
		{
		}

		public void InitCamp (long unionID, string name, int star)
		{
			UnionID = unionID;
			UnionName = name;
			Star = star;
		}

		public long UnionID{ get; set; }

		public string UnionName{ get; set; }
		/// <summary>
		/// 当前星数
		/// </summary>
		/// <value>The star.</value>
		public int Star{ get; set; }

		public int MaxStar {
			get {
				// Read from the game's parameter values on every access, giving 0 if the key is
				// missing.
				return God.GetPValue().GetInt ("UNION_WAR_MAX_STAR", 0);
			}
		}

		public UnionWarCampType CampType {
			get {
				if (UnionID.Equals (DomainUtil.Player.UnionID)) {
					return UnionWarCampType.OWN_SIDE;
				}
				return UnionWarCampType.OPPONENT;
			}
		}

		public List<UnionWarCastleInfo> GetCastleList ()
		{
			castleList.Sort (delegate (UnionWarCastleInfo x, UnionWarCastleInfo y) {
				return x.Index.CompareTo (y.Index);
			});
			return castleList;
		}

		public void AddCastle (UnionWarCastleInfo info)
		{
			castleList.Add (info);
		}

		public UnionWarCastleInfo GetCastle (int index)
		{
			// Expects castles indexed 0 to n-1, each at the list position equal to its Index, and
			// a non-negative index. With Indexes 0, 1 and 3, GetCastle(2) finds Index 3 at
			// position 2 and returns null.
			if (GetCastleList ().Count > index) {
				if (GetCastleList () [index].Index.Equals (index)) {
					return GetCastleList () [index];
				}

			}
			return null;
		}

		public void Clear ()
		{
			castleList.Clear ();
		}

		public override string ToString ()
		{
			return string.Format ("[UnionWarCamp: CampType={0}, Star={1}, UnionName={2}]", Enums.GetName (CampType), Star, UnionName);
		}
	}
}
