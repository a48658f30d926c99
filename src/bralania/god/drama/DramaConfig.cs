/*
 * Defines the asset bundle name of the drama views and the Config subclass that wires the drama
 * module. Each overridden hook calls the base hook first, then adds this module's pieces: the
 * event handler, the two model owners built from config text, the battle manager and three box
 * views.
 */
using System;
using System.Collections;
using bralania.god.basal;
using bralania.god.common;
using bralania.god.main;
using LitJson;

namespace bralania.god.drama
{
    public static class DramaAssetBundleName
    {
        /// <summary>
        /// Bundle that holds the dialog and skip box prefabs.
        /// </summary>
        public static readonly string DRAMA = "Drama";
    }

    /// <summary>
    /// Wires the drama and guide boxes: the event handler that places them, the drama and drama group
    /// domains, the drama battle manager and the dialog, skip and introduce boxes.
    /// </summary>
    class DramaConfig : Config
    {
        protected override void ConfigEventHandler()
        {
            base.ConfigEventHandler();

            God.AddEventHandler(new DramaEventHandler());
        }

        protected override IEnumerator ConfigDomainAsync()
        {
            // The parsing is wrapped in an action and run through CommonUtil.InvokeAsync, and the
            // coroutine yields on its result.
            Action action = () =>
            {
                try
                {
                    // Both owners take their models through the ModelList setter.
                    God.RegisterDomain(typeof(DramaModelOwner), JsonMapper.ToObject<GodDramaModelOwner>(God.GetConfigText("DramaModelConfig")));
                    God.RegisterDomain(typeof(DramaGroupModelOwner), JsonMapper.ToObject<GodDramaGroupModelOwner>(God.GetConfigText("DramaGroupModelConfig")));
                }
                catch (Exception e)
                {
                    // The exception is logged and then rethrown, so a bad config still fails the
                    // registration after it is reported.
                    UnityEngine.Debug.LogException(e);
                    throw;
                }
            };

            yield return CommonUtil.InvokeAsync(action);
        }

        protected override void ConfigOther()
        {
            base.ConfigOther();

            God.DramaBattleManager = DramaBattleManager.Create();
        }

        protected override void ConfigView()
        {
            base.ConfigView();

            God.ViewManager.Register(new View(ViewKeys.DIALOG_BOX, new PrefabViewRootLoader(DramaAssetBundleName.DRAMA, "DialogBox"), ViewType.BOX));
            God.ViewManager.Register(new View(ViewKeys.SKIP_BOX, new PrefabViewRootLoader(DramaAssetBundleName.DRAMA, "SkipDramaBox"), ViewType.BOX));
            // The introduce box is loaded from the guide UI bundle, not the drama bundle.
            God.ViewManager.Register(new View(ViewKeys.INTRODUCE_BOX, new PrefabViewRootLoader(MainAssetBundleName.GUIDE_UI, "IntroduceBox"), ViewType.BOX));
        }
    }
}
