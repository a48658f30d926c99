/*
 * Tracks which item of one tab group is selected. The constructor builds one GodTabItem per item
 * type, kept in order in itemlist and by type in itemMap. Selection lives in the items' Selected
 * flags, which SelectedItemType reads and writes. SelectTab selects by position.
 */
using System.Collections.Generic;

namespace bralania.god.main
{
	internal class GodTab
	{
		private List<GodTabItem> itemlist = new List<GodTabItem> ();
		
		private Dictionary<GodTabItemType, GodTabItem> itemMap = new Dictionary<GodTabItemType, GodTabItem> ();
		
		private GodTab (GodTabType type, List<GodTabItemType> itemTypeList)
		{
			GodTabType = type;
			for (int i = 0; i < itemTypeList.Count; i++) {
				GodTabItem item = GodTabItem.Create (type, itemTypeList [i]);
				itemlist.Add (item);
				// Dictionary.Add throws on a repeated item type, so each type may appear only once
				// in the list.
				itemMap.Add (item.GodTabItemType, item);
			}
		}
		
		public static GodTab Create (GodTabType type, List<GodTabItemType> itemTypeList)
		{
			return new GodTab (type, itemTypeList);
		}
		
		public GodTabType GodTabType{ get; private set; }
		
		/// <summary>
		/// The getter returns the first flagged item, or the first item if none is flagged, or NULL
		/// for an empty tab. The setter ignores types not in this tab and clears every flag before
		/// setting one.
		/// </summary>
		public GodTabItemType SelectedItemType {
			get {
				foreach (GodTabItem item in itemlist) {
					if (item.Selected) {
						return item.GodTabItemType;
					}
				}
				if (itemlist.Count > 0) {
					return itemlist [0].GodTabItemType;
				}
				return GodTabItemType.NULL;
			}
			set {
				if (itemMap.ContainsKey(value)) {
					foreach (GodTabItem item in itemlist) {
						item.Selected = false;
					}
					itemMap [value].Selected = true;
				}
			}
		}
		
		/// <summary>
		/// An index at or past the item count is ignored.
		/// </summary>
		public void SelectTab (int index)
		{
			if (itemlist.Count > index) {
				SelectedItemType = itemlist [index].GodTabItemType;
			}
		}
	}
}
