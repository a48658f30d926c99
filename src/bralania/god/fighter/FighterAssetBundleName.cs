/*
 * Names of the asset bundles that fighter UI prefabs and fighter icons are loaded from.
 */
namespace bralania.god.fighter
{
	public class FighterAssetBundleName
	{
		/**
		 * 基础几个UI
		 */
		public static readonly string BASIC = "Fighter";

		public static readonly string Icon = "FighterIcon";
	}
}
