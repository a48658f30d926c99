/*
 * Names the asset bundle from which WareConfig loads every ware panel prefab.
 */
using bralania.god.basal;
using bralania.god.common;

namespace bralania.god.ware
{
	internal class WareAssetBundleName
	{
		public static readonly string WARE_PANEL = "WarePanel";
	}
}
