/*
 * One tab entry: its tab type, its item type and a Selected flag that starts false. GodTab's
 * setter clears that flag on every item before setting one.
 */
namespace bralania.god.main
{
	internal class GodTabItem
	{
		
		private GodTabItem (GodTabType type, GodTabItemType itemType)
		{
			GodTabType = type;
			GodTabItemType = itemType;
			Selected = false;
		}

		public static GodTabItem Create (GodTabType type, GodTabItemType itemType){
			return new GodTabItem(type, itemType);
		}

		public GodTabType GodTabType{ get; private set; }

		public GodTabItemType GodTabItemType{ get; private set; }

		public bool Selected {
			get;
			set;
		}
	}
}
