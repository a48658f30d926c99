/*
 * Names the asset bundles that hold the shop panel prefabs.
 */
namespace bralania.god.shop
{
	class ShopAssetBundleName
	{
		public ShopAssetBundleName ()
		{
		}
		public static readonly string SHOP_PANEL = "ShopPanel";
		public static readonly string SHOP_AUTO_SELL_PANEL = "ShopAutoSellPanel";

	}
}
