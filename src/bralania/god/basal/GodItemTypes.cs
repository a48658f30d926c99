/*
 * An item's type is its ID truncated to millions: 3004512 gives 3000000. A result that is not a
 * defined type throws ArgumentException.
 */
using UnityEngine;

namespace bralania.god.basal{
	public static class GodItemTypes{
		public static GodItemType ForItemID(int itemID){
			int typeNum = itemID / 1000000 * 1000000;
			if (System.Enum.IsDefined(typeof(GodItemType), typeNum)) {
				return (GodItemType)typeNum;
			}else {
				throw new System.ArgumentException("不存在该itemID的itemType, ItemID:" + itemID);
			}
		}
	}
	
}
