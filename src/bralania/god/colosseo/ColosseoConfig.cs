/*
 * Plugs the arena feature into the game framework by overriding Config hooks. Each override runs
 * its base first and then adds the arena's parts: the event handler, the server-response handler,
 * five panel views, and the domain objects. The domain objects are built inside an action run
 * through CommonUtil.InvokeAsync, and the coroutine yields on that call.
 */
using bralania.god.basal;
using UnityEngine;
using System;
using bralania.god.common;
using System.Collections;

namespace bralania.god.colosseo
{
    class ColosseoConfig : Config
    {
        public ColosseoConfig()
        {
        }

        protected override void ConfigEventHandler()
        {
            base.ConfigEventHandler();
            God.AddEventHandler(new ColosseoEventHandler());
        }

        protected override void ConfigDomain()
        {
            base.ConfigDomain();
        }

        protected override IEnumerator ConfigDomainAsync()
        {
            Action action = () =>
            {
                try
                {
                    // The award model owner is registered as a domain before InitModel runs. The
                    // Colosseo, ColosseoRankInfo and ColosseoRecordOwner domains are registered
                    // only after it.
                    ColosseoRankAwardModelOwner awardModelOwner = new ColosseoRankAwardModelOwner();
                    God.RegisterDomain(typeof(ColosseoRankAwardModelOwner), awardModelOwner);
                    awardModelOwner.InitModel();

                    God.RegisterDomain(typeof(Colosseo), new Colosseo());
                    God.RegisterDomain(typeof(ColosseoRankInfo), new ColosseoRankInfo());
                    God.RegisterDomain(typeof(ColosseoRecordOwner), new ColosseoRecordOwner());
                }
                catch (Exception e)
                {
                    // The exception is logged and then rethrown with a bare throw, which keeps the
                    // original stack trace. The failure therefore still reaches InvokeAsync
                    // instead of being swallowed after the log.
                    Debug.LogException(e);
                    throw;
                }
            };
            // The coroutine does not continue until whatever InvokeAsync returns has been yielded.
            yield return CommonUtil.InvokeAsync(action);
        }

        protected override void ConfigSOHandler()
        {
            base.ConfigSOHandler();
            God.Server.AddSOHandler(new ColosseoSOHandler());
        }

        protected override void ConfigView()
        {
            base.ConfigView();

            //竞技场界面
            ViewRootLoader loader = new PrefabViewRootLoader(ColosseoAssetBundleName.COLOSSEO, "ColosseoPanel");
            // The main arena panel is registered without a ViewType. The rule, rank, player-info
            // and record panels below all pass ViewType.BOX.
            God.ViewManager.Register(new View(ViewKeys.COLOSSEO_VIEW, loader));

            //规则界面
            ViewRootLoader loader2 = new PrefabViewRootLoader(ColosseoAssetBundleName.COLOSSEO, "ColosseoRulePanel");
            God.ViewManager.Register(new View(ViewKeys.COLOSSEO_RULE_VIEW, loader2, ViewType.BOX));

            //排行榜面板
            ViewRootLoader loader3 = new PrefabViewRootLoader(ColosseoAssetBundleName.COLOSSEO, "ColosseoRankPanel");
            God.ViewManager.Register(new View(ViewKeys.COLOSSEO_RANK_VIEW, loader3, ViewType.BOX));

            //玩家信息
            ViewRootLoader loader4 = new PrefabViewRootLoader(ColosseoAssetBundleName.COLOSSEO, "ColosseoRankPlayerInfoPanel");
            God.ViewManager.Register(new View(ViewKeys.COLOSSEO_RANK_PLAYER_VIEW, loader4, ViewType.BOX));

            //记录
            ViewRootLoader loader5 = new PrefabViewRootLoader(ColosseoAssetBundleName.COLOSSEO, "ColosseoRecordPanel");
            God.ViewManager.Register(new View(ViewKeys.COLOSSEO_RECORD_VIEW, loader5, ViewType.BOX));
        }
    }
}
