/*
 * Records one level of a castle, whether it was destroyed and by whom, and resolves its name and
 * color from the item model whose ID matches.
 */
using System;
using bralania.god.basal;
using bralania.core;
using bralania.god.ranking;
using bralania.god.common;

namespace bralania.god.union
{
	internal class UnionWarCastleLevelInfo
	{

		public UnionWarCastleLevelInfo ()
		{
		}

		public long UnionID{ get; set; }

		public long ID{ get; set; }

		public int CastleIndex{ get; set; }

		public bool Destroyed{ get; set; }

		public string DestroyerName{ get; set; }

		public UnionWarCampType CampType{ get; set; }

		public string Name {
			get {
				return GetModel ().Name;
			}
		}

		public GodColor NameColor {
			get {
				return GetModel ().GetNameColor ();
			}
		}

		private UnionWarCastleLevelModel GetModel ()
		{
			// Convert.ToInt32 throws OverflowException for an ID outside the int range.
			return DomainUtil.ItemModelOwner.GetModel<UnionWarCastleLevelModel> (Convert.ToInt32 (ID));
		}
	}
}
