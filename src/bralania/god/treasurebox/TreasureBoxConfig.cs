/*
 * Registers the treasure box module with the framework. It adds the event handler and, after
 * loading TreasureBoxModelImpl item models from the TreasureBoxModelConfig text, the
 * TreasureBoxOwner domain. It also adds the server-operation handler and registers the box view
 * and award view, both loaded from the TreasureBoxUI bundle.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using bralania.core;
using bralania.god.basal;
using bralania.god.common;
using bralania.god.main;

namespace bralania.god.treasurebox
{
    public class TreasureBoxConfig: Config
    {
		public TreasureBoxConfig()
		{
		}

        // 配置事件处理器
        protected override void ConfigEventHandler()
        {
            base.ConfigEventHandler();
            God.AddEventHandler( new TreasureBoxEventHandler() );

        }

        // 配置领域
        protected override IEnumerator ConfigDomainAsync()
        {
                // Model loading and domain registration run inside an action passed to
                // CommonUtil.InvokeAsync. A failure is logged and then rethrown, so it still
                // reaches the caller.
                Action action = () =>
                {
                    try
                    {
                        DomainUtil.AddItemModelsByText<TreasureBoxModelImpl>("TreasureBoxModelConfig");
                        God.RegisterDomain(typeof(TreasureBoxOwner), new TreasureBoxOwner());
                        
                    }
                    catch (Exception e)
                    {
                        UnityEngine.Debug.LogException(e);
                        throw;
                    }
                };
            yield return CommonUtil.InvokeAsync(action);

        }

        // 配置服务操作处理器
        protected override void ConfigSOHandler()
        {
            base.ConfigSOHandler();
            God.Server.AddSOHandler(new TreasureBoxSOHandler());
        }

        // 配置视图
        protected override IEnumerator ConfigViewAsync()
        {
            ViewRootLoader loader = new PrefabViewRootLoader(TreasureBoxAssetBundleName.BASIC, "TreasureBoxUI");
            God.ViewManager.Register(new View(ViewKeys.TREASURE_BOX_VIEW, loader));
            // Waits one frame between registering the two views.
            yield return null;

            ViewRootLoader loader2 = new PrefabViewRootLoader(TreasureBoxAssetBundleName.BASIC, "TreasureBoxAwardUI");
            God.ViewManager.Register(new View(ViewKeys.TREASURE_AWARD_VIEW, loader2));
        }
    }
}
