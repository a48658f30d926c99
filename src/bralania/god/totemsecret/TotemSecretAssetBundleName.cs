/*
 * Bundle names; the panel bundle name also serves as the view prefab's name.
 */
namespace bralania.god.totemsecret
{
	class TotemSecretAssetBundleName
	{
		//显示素材bundlname
		public static readonly string TOTEMSECRET_PANEL = "TotemSecretPanel";
		public static readonly string TOTEMSECRET_ICON = "TotemSecretIcon";
	}
}
