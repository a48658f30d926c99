/*
 * Sets up the trial feature. It loads trial item models from config text and registers a
 * TrialOwner, adds the server response handler, registers the trial and award views, and adds the
 * trial event handler.
 */
using System.Collections;
using bralania.god.basal;
using UnityEngine;
using bralania.god.common;
using bralania.god.server;

namespace bralania.god.trial {
    class TrialConfig : Config {

        protected override IEnumerator ConfigDomainAsync() {

            System.Action action = () => {
                try {
                    DomainUtil.AddItemModelsByText<TrialModel>("TrialModelConfig");

                    God.RegisterDomain(typeof(TrialOwner), new TrialOwner());
                } catch (System.Exception e) {
                    Debug.LogException(e);
                    throw;
                }
            };
            yield return CommonUtil.InvokeAsync(action);
        }

        protected override void ConfigSOHandler() {

            base.ConfigSOHandler();
            God.Server.AddSOHandler(new TrialSOHandler());
        }

        protected override void ConfigView() {

            base.ConfigView();
            var prefabViewRootLoader = new PrefabViewRootLoader(TrialAssetBundleName.TRIAL_PANEL, "TrialPanel");
            God.ViewManager.Register(new View(ViewKeys.TRIAL_VIEW, prefabViewRootLoader));

            PrefabViewRootLoader awardRootLoader = new PrefabViewRootLoader(TrialAssetBundleName.TRIAL_PANEL, "TrialAwardPanel");
            // Both views load prefabs from the same bundle; the award view opens as a box-type
            // view with the NO_BG attribute set.
            God.ViewManager.Register(new View(ViewKeys.TRIAL_AWARD_VIEW, awardRootLoader, ViewType.BOX).SetAttr("NO_BG", true));




        }

        protected override void ConfigEventHandler() {
            base.ConfigEventHandler();
            God.AddEventHandler(new TrialEventsHandler());
        }

    }
}
