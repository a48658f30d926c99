/*
 * Plugs the formation module into the framework setup through overridden Config steps. It
 * registers FormationEventHandler, and registers the formation view loaded from the "FormationUI"
 * prefab in the formation bundle. Asynchronously it loads formation item models from the
 * "FormationModelConfig" text and registers a new FormationOwner domain.
 */
using System;
using System.Collections;
using UnityEngine;
using bralania.core;
using bralania.god;
using bralania.god.basal;
using bralania.god.common;
using bralania.god.ware;
using bralania.god.package;
using bralania.god.main;
using bralania.god.fighter;


namespace bralania.god.formation
{
    public class FormationConfig:Config
    {
        public FormationConfig()
        {

        }

        protected override void ConfigEventHandler()
        {
            base.ConfigEventHandler();
            God.AddEventHandler(new FormationEventHandler());
        }

        protected override void ConfigView()
        {
            base.ConfigView();
            PrefabViewRootLoader prefabViewRootLoader = new PrefabViewRootLoader(FormationAssetBundleName.BASIC, "FormationUI");
            God.ViewManager.Register(new View(ViewKeys.FORMATION_VIEW, prefabViewRootLoader));
        }

        protected override IEnumerator ConfigDomainAsync()
        {
            Action action = () =>
            {
                // Any failure is logged here and then rethrown rather than swallowed.
                try
                {
                    // Models are loaded first, then the owner domain is registered.
                    DomainUtil.AddItemModelsByText<FormationModelImpl>("FormationModelConfig");
                    God.RegisterDomain(typeof(FormationOwner), new FormationOwner());
                }
                catch (Exception e)
                {
                    UnityEngine.Debug.LogException(e);
                    throw;
                }
            };
            // The loader runs through InvokeAsync, and this coroutine yields until it finishes.
            yield return action.InvokeAsync();
        }
    }
}
