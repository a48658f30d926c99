/*
 * Layout data for one castle slot, keyed by Index, whose GodColor is parsed from the Color string
 * each time it is read.
 */
using System;
using bralania.god.basal;

namespace bralania.god.union
{
	internal class UnionWarCastleModel
	{
		public UnionWarCastleModel ()
		{
		}

		public int Index{ get; set; }

		public string ImageName{ get; set; }

		public string Color{ get; set; }

		public int PositionX{ get; set; }

		public int PositionY{ get; set; }

		public GodColor GodColor {
			get {
				return Enums.ToEnum<GodColor> (Color);
			}
		}
	}
}
