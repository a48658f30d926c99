/*
 * Holds the asset bundle name that TreasureBoxConfig uses to load both treasure box view prefabs.
 */
using System;
using bralania.god.basal;

namespace bralania.god.treasurebox
{
    /// <summary>
    /// 遗产宝箱包名
    /// </summary>
    public class TreasureBoxAssetBundleName
    {
        public static readonly String BASIC = "TreasureBoxUI";

		public TreasureBoxAssetBundleName()
		{
		}
    }
}
