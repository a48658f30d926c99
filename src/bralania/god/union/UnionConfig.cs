/*
 * Sets up the union feature at startup. The async step registers the union domains and loads build
 * and castle models from JSON config text off the calling routine. The other overrides add the
 * union event handler, the two server message handlers and the four union views. Domains are
 * registered before they are read within the same action.
 */
using System.Collections;

using LitJson;

using UnityEngine;

using bralania.god;
using bralania.god.basal;
using bralania.god.common;
using bralania.god.manor;
using bralania.god.player;
using bralania.god.server;

namespace bralania.god.union
{
    class UnionConfig : Config
    {
        protected override IEnumerator ConfigDomainAsync()
        {
            // All setup is wrapped in one action so it can run through InvokeAsync and be awaited
            // as a single result.
            System.Action configDomain = () =>
            {
                try
                {
                    // UnionOwner is registered before GetDomain<UnionOwner> is used below, so that
                    // lookup finds this instance.
                    God.RegisterDomain(typeof(UnionOwner), new UnionOwner());
                    God.RegisterDomain(typeof(UnionWar), new UnionWar());

                    God.RegisterDomain(typeof(UnionWarModelOwner), new UnionWarModelOwner());

                    // Each build model in the package is handed to UnionOwner one by one.
                    string buildConfig = God.GetConfigText("UnionBuildModelConfig");
                    ModelPackage<UnionBuildModel> buildItemModelArrayPkg = JsonMapper.ToObject<ModelPackage<UnionBuildModel>>(buildConfig);
                    foreach (UnionBuildModel buildModel in buildItemModelArrayPkg.ModelList)
                    {
                        God.GetDomain<UnionOwner>().SetUnionBuildModel(buildModel);
                    }

                    // Castle level models are added through the shared helper, which reads them by
                    // config name.
                    DomainUtil.AddItemModelsByText<UnionWarCastleLevelModel>("UnionCastleLevelsConfig");

                    string config = God.GetConfigText("UnionCastleModelConfig");
                    ModelPackage<UnionWarCastleModel> castleItemModelArrayPkg = JsonMapper.ToObject<ModelPackage<UnionWarCastleModel>>(config);
                    foreach (UnionWarCastleModel model in castleItemModelArrayPkg.ModelList)
                    {
                        DomainUtil.UnionWarModelOwner.AddCastleModel(model);
                    }
                }
                catch (System.Exception e)
                {
                    // The exception is logged here because the action runs through InvokeAsync. It
                    // is then rethrown so the awaited result is marked as an error.
                    Debug.LogException(e);
                    throw;
                }
            };
            // The coroutine resumes only after the action has finished or failed.
            yield return CommonUtil.InvokeAsync(configDomain);
        }

        protected override void ConfigEventHandler()
        {
            base.ConfigEventHandler();
            God.AddEventHandler(new UnionEventHandler());
        }
        /// <summary>
        /// Both the general union handler and the union war handler are added to the server.
        /// </summary>
        protected override void ConfigSOHandler()
        {
            base.ConfigSOHandler();
            God.Server.AddSOHandler(new UnionSOHandler());
            God.Server.AddSOHandler(new UnionWarSOHandler());
        }
        /// <summary>
        /// The union view and the war view are full views. The member check and create views are
        /// box views flagged NO_BG.
        /// </summary>
        protected override void ConfigView()
        {
            base.ConfigView();
            PrefabViewRootLoader unionViewLoader = new PrefabViewRootLoader(UnionAssetBundleName.UNION_PANEL, "UnionPanel");
            God.ViewManager.Register(new View(ViewKeys.UNION_VIEW, unionViewLoader));

            PrefabViewRootLoader unionCheckViewLoader = new PrefabViewRootLoader(UnionAssetBundleName.UNION_PANEL, "UnionCheckMemberInfoPanel");
            God.ViewManager.Register(new View(ViewKeys.UNION_MEMBER_CHECK_VIEW, unionCheckViewLoader, ViewType.BOX).SetAttr("NO_BG", true));

            PrefabViewRootLoader unionCreateViewLoader = new PrefabViewRootLoader(UnionAssetBundleName.UNION_PANEL, "CreateUnionPanel");
            God.ViewManager.Register(new View(ViewKeys.UNION_CREATE_VIEW, unionCreateViewLoader, ViewType.BOX).SetAttr("NO_BG", true));

            PrefabViewRootLoader unionWarViewLoader = new PrefabViewRootLoader(UnionAssetBundleName.UNION_WAR, "UnionWarPanel");
            God.ViewManager.Register(new View(ViewKeys.UNION_WAR_VIEW, unionWarViewLoader));
        }
    }
}
