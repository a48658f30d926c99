/*
 * Item model for castle levels that always reports the UNION_CASTLE_LEVELS item type; GetNameColor
 * parses the Color string into a GodColor on every call.
 */
using bralania.god.basal;

namespace bralania.god.union
{
	internal class UnionWarCastleLevelModel : ItemModel
	{
		public UnionWarCastleLevelModel ()
		{
		}

		public int ItemID { get; set; }

		public string Alias { get; set; }

		public GodItemType ItemType {
			get {
				return GodItemType.UNION_CASTLE_LEVELS;
			}
		}

		public string Name { get; set; }

		public string Desc { get; set; }

		public string Degree { get; set; }

		public string Color { get; set; }

		public GodColor GetNameColor ()
		{
			return Enums.ToEnum<GodColor> (Color);
		}
	}
}
