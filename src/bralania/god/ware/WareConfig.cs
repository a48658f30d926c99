/*
 * Sets up the ware module. It loads the ware, fetter and arm store item models from text configs
 * and registers two domain objects. It then adds the ware event handler and the server handler,
 * and registers six ware views, all loaded from the WarePanel bundle. Each override calls its base
 * version first.
 */
using bralania.god.basal;
using bralania.god.common;
using System;
using System.Collections;
using UnityEngine;
using bralania.god.domain;

/// <summary>
/// 武装配置。
/// </summary>
namespace bralania.god.ware
{
	internal class WareConfig : Config
	{
		protected override IEnumerator ConfigDomainAsync ()
		{

			// The loading runs inside an action handed to CommonUtil.InvokeAsync, and the
			// coroutine yields on that call before it finishes.
			Action action = delegate {
				try {
					DomainUtil.AddItemModelsByText<WareModel> ("WareModelConfig");
					DomainUtil.AddItemModelsByText<FetterModel> ("FetterModelConfig");
					DomainUtil.AddItemModelsByText<WareArmStoreModel> ("WareArmStoreModelConfig");
					God.RegisterDomain (typeof(WareOneKeyStrengthenResult), new WareOneKeyStrengthenResult ());
					God.RegisterDomain (typeof(WareMaterialStore), new WareMaterialStore ());
				} catch (Exception e) {
					// Logs the exception, then rethrows it so the failure is not swallowed.
					Debug.LogException (e);
					throw;
				}

			};
			yield return CommonUtil.InvokeAsync (action);
		}

		protected override void ConfigEventHandler ()
		{
			base.ConfigEventHandler ();

			God.AddEventHandler (new WareEventHandler ());
		}

		protected override void ConfigSOHandler ()
		{
			base.ConfigSOHandler ();

			God.Server.AddSOHandler (new WareSOHandler ());
		}

		protected override void ConfigView ()
		{
			base.ConfigView ();
			PrefabViewRootLoader wareLoader = new PrefabViewRootLoader (WareAssetBundleName.WARE_PANEL, "WarePanel");
			// The main ware view uses the default view type; the other five are registered as
			// ViewType.BOX.
			God.ViewManager.Register (new View (ViewKeys.WARE_VIEW, wareLoader));

			PrefabViewRootLoader wareFetterLoader = new PrefabViewRootLoader (WareAssetBundleName.WARE_PANEL, "WareFetterPanel");
			// NO_BG is set only on the fetter view and the wear box view.
			God.ViewManager.Register (new View (ViewKeys.WARE_FETTER_VIEW, wareFetterLoader, ViewType.BOX).SetAttr ("NO_BG", true));

			PrefabViewRootLoader wareBoxLoader = new PrefabViewRootLoader (WareAssetBundleName.WARE_PANEL, "WearWareBoxPanel");
			God.ViewManager.Register (new View (ViewKeys.WEARWAREBOX_VIEW, wareBoxLoader, ViewType.BOX).SetAttr ("NO_BG", true));


			PrefabViewRootLoader wareEnchanting = new PrefabViewRootLoader (WareAssetBundleName.WARE_PANEL, "WareEnchantingActionPanel");
			God.ViewManager.Register (new View (ViewKeys.WARE_ENCHANTING_VIEW, wareEnchanting, ViewType.BOX));

			PrefabViewRootLoader wareBatchLoader = new PrefabViewRootLoader (WareAssetBundleName.WARE_PANEL, "WareBatchMaterialPanel");
			God.ViewManager.Register (new View (ViewKeys.WARE_BATCH_ADD_VIEW, wareBatchLoader, ViewType.BOX));

			PrefabViewRootLoader wareUpgradeLoader = new PrefabViewRootLoader (WareAssetBundleName.WARE_PANEL, "WareUpgradeStarActionPanel");
			God.ViewManager.Register (new View (ViewKeys.WARE_UPGRADE_STAR_VIEW, wareUpgradeLoader, ViewType.BOX));

		}
	}
}
