/*
 * Registers the handbook feature with the game. Its domain owner, view event handler, server
 * response handler and panel view are each added after the base configuration runs. The view's
 * root is the "HandbookPanel" prefab from the "Handbook" asset bundle.
 */
using bralania.god.basal;
using bralania.god.common;

namespace bralania.god.handbook
{
    #region key

    public static class HandbookAssetBundleName
    {
        public static readonly string HANDBOOK = "Handbook";
    }

    #endregion key

    internal class HandbookConfig : Config
    {
        public HandbookConfig()
        {
        }

        protected override void ConfigDomain()
        {
            base.ConfigDomain();
            God.RegisterDomain(typeof(HandBookOwner), new HandBookOwner());
        }

        protected override void ConfigEventHandler()
        {
            base.ConfigEventHandler();
            God.AddEventHandler(new HandbookEventHandler());
        }

        protected override void ConfigSOHandler()
        {
            base.ConfigSOHandler();
            God.Server.AddSOHandler(new HandbookSOHandler());
        }

        protected override void ConfigView()
        {
            base.ConfigView();

            // The first argument is the bundle name and the second names the prefab inside it.
            PrefabViewRootLoader viewRootLoader = new PrefabViewRootLoader(HandbookAssetBundleName.HANDBOOK, "HandbookPanel");


            God.ViewManager.Register(new View(ViewKeys.HANDBOOK_VIEW, viewRootLoader));
        }
    }
}
