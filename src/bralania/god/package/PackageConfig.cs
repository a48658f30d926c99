/*
 * Sets up the package feature through the Config override steps. These load item models and
 * register the domain objects, add the event and SO handlers, and register five views loaded from
 * the package panel bundle. Domain setup runs inside an action that is passed to
 * CommonUtil.InvokeAsync, and the result is yielded, so the coroutine waits on it.
 */
using System;
using System.Collections;
using bralania.god.basal;
using bralania.god.common;
namespace bralania.god.package
{
    /// <summary>
    /// 包裹功能配置器
    /// </summary>
    public class PackageConfig : Config
    {
        /// <summary>
        /// 产生领域数据
        /// </summary>
        /// <returns></returns>
        protected override IEnumerator ConfigDomainAsync()
        {
            Action action = delegate()
            {
                try
                {
                    // Each text config named here is read into item models of the given type.
                    DomainUtil.AddItemModelsByText<GoodsModel>("GoodsModelConfig");
                    DomainUtil.AddItemModelsByText<EquipModel>("EquipModelConfig");
                    DomainUtil.AddItemModelsByText<EquipGroupModel>("EquipGroupModelConfig");
                    // Registers one instance for each type; BatchSellPanelController later fetches
                    // PackagesGoods and SellGoodsOwner by these same types through God.GetDomain.
                    God.RegisterDomain(typeof(PackagesGoods), new PackagesGoods());
                    God.RegisterDomain(typeof(GoodsOwner), new GoodsOwner());
                    God.RegisterDomain(typeof(SellGoodsOwner), new SellGoodsOwner());
                }
                catch (Exception e)
                {
                    // The exception is logged and then rethrown, so the failure still reaches
                    // whatever runs the action instead of being swallowed.
                    UnityEngine.Debug.LogException(e);
                    throw;
                }
            };
            yield return CommonUtil.InvokeAsync(action);
        }

        /// <summary>
        /// 配置事件
        /// </summary>
        protected override void ConfigEventHandler()
        {
            base.ConfigEventHandler();
            God.AddEventHandler(new PackageEventHandler());
        }

        /// <summary>
        /// 配置SO
        /// </summary>
        protected override void ConfigSOHandler()
        {
            base.ConfigSOHandler();
            God.Server.AddSOHandler(new PackageSOHandler());
        }

        /// <summary>
        /// 配置界面
        /// </summary>
        protected override void ConfigView()
        {
            base.ConfigView();
            //背包
            ViewRootLoader equipPanel = new PrefabViewRootLoader(PackageAssetBundleName.PACKAGE_PANEL, "PackagePanel");
            // The backpack view uses the default view type, while the four views below are
            // registered as BOX views with the NO_BG attribute set to true.
            God.ViewManager.Register(new View(ViewKeys.PACKAGE_VIEW, equipPanel));
            //使用道具
            ViewRootLoader propUsedPanel = new PrefabViewRootLoader(PackageAssetBundleName.PACKAGE_PANEL, "PropUsedPanel");
            God.ViewManager.Register(new View(ViewKeys.PROP_UESD_VIEW, propUsedPanel, ViewType.BOX).SetAttr("NO_BG", true));
            //物品合成
            ViewRootLoader compoundPanel = new PrefabViewRootLoader(PackageAssetBundleName.PACKAGE_PANEL, "CompoundPanel");
            God.ViewManager.Register(new View(ViewKeys.COMPOUND_VIEW, compoundPanel, ViewType.BOX).SetAttr("NO_BG", true));
            //批量出售
            ViewRootLoader batchSellPanel = new PrefabViewRootLoader(PackageAssetBundleName.PACKAGE_PANEL, "BatchSellPanel");
            // BATCH_SELL_VIEW is the key that BatchSellPanelController passes when it closes
            // itself.
            God.ViewManager.Register(new View(ViewKeys.BATCH_SELL_VIEW, batchSellPanel, ViewType.BOX).SetAttr("NO_BG", true));
            //详情界面
            ViewRootLoader detailsPanel = new PrefabViewRootLoader(PackageAssetBundleName.PACKAGE_PANEL, "DetailsPanel");
            God.ViewManager.Register(new View(ViewKeys.DETAILS_VIEW, detailsPanel, ViewType.BOX).SetAttr("NO_BG", true));
        }
    }
}
