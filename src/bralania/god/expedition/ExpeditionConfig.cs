/*
 * Registers the expedition module with the framework. The config-domain step loads both level
 * model tables from text and registers the ExpeditionOwner domain inside an action run through
 * InvokeAsync. The event handler, the server-operation handler and three views are then added. All
 * three views load prefabs from the same ExpeditionPanel asset bundle.
 */
using UnityEngine;
using System;
using System.Collections;

using bralania.god.basal;
using bralania.god.battle;
using bralania.god.battlestage;
using bralania.god.server;
using bralania.core;
using bralania.god.common;
using bralania.god.main;

namespace bralania.god.expedition
{
    class ExpeditionAssetBundleName
    {
        public static readonly string EXPEDITION_PANEL = "ExpeditionPanel";
    }
}

namespace bralania.god.expedition
{
    class ExpeditionConfig : Config
    {
        protected override System.Collections.IEnumerator ConfigDomainAsync()
        {

            // Exceptions inside the action are logged and then rethrown, so the failure is
            // reported without being swallowed at this point.
            Action action = delegate()
            {
                try
                {
                    DomainUtil.AddItemModelsByText<ExpeditionLevelsModel>("ExpeditionLevelsModelConfig");
                    DomainUtil.AddItemModelsByText<ExpeditionChallangeLevelsModel>("ExpeditionChallangeLevelsModelConfig");

                    // The owner is registered only after both model tables are added. If either
                    // load throws, no ExpeditionOwner is registered.
                    God.RegisterDomain(typeof(ExpeditionOwner), new ExpeditionOwner());
                }
                catch (System.Exception e)
                {
                    Debug.LogException(e);
                    throw;
                }
            };
            yield return CommonUtil.InvokeAsync(action);

        }

        protected override void ConfigEventHandler()
        {
            base.ConfigEventHandler();
            God.AddEventHandler(new ExpeditionEventHandler());
        }

        protected override void ConfigSOHandler()
        {
            base.ConfigSOHandler();
            God.Server.AddSOHandler(new ExpeditionSOHandler());
        }

        protected override void ConfigView()
        {
            base.ConfigView();
            var loader1 = new PrefabViewRootLoader(ExpeditionAssetBundleName.EXPEDITION_PANEL, "ExpeditionPanel");
            God.ViewManager.Register(new bralania.god.basal.View(ViewKeys.EXPEDITION_VIEW, loader1));

            var loader2 = new PrefabViewRootLoader(ExpeditionAssetBundleName.EXPEDITION_PANEL, "MysticalLevelsPanel");
            God.ViewManager.Register(new bralania.god.basal.View(ViewKeys.MYSTICAL_LEVEL_VIEW, loader2));

            var loader3 = new PrefabViewRootLoader(ExpeditionAssetBundleName.EXPEDITION_PANEL, "ExpeditionAwardBoxPanel");
            // The award box is the only view given ViewType.PANEL. The other two use the View
            // constructor's default.
            var view = new bralania.god.basal.View(ViewKeys.EXPEDITION_AWARD_BOX_VIEW, loader3, bralania.god.basal.ViewType.PANEL);
            God.ViewManager.Register(view);
        }
    }
}
