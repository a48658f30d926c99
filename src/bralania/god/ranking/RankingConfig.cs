/*
 * Wires the ranking feature into the configuration steps. It adds the event handler, loads rank,
 * award and limited-time rank item models from config text, registers three owner domains, fills
 * the rank-type UI owner from JSON, adds the server-operation handler and registers the rank panel
 * view. The event handler opens the rank view from the manor menu once the player reaches the
 * configured open level. It also attaches the view root when it loads and selects the requested
 * rank type when the view opens with one.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using bralania.core;
using bralania.god.basal;
using bralania.god.main;
using bralania.god.server;
using LitJson;
using UnityEngine;
using bralania.god.common;
using bralania.god.manor;

namespace bralania.god.ranking
{
    class RankingConfig : Config
    {
        protected override void ConfigEventHandler()
        {
            base.ConfigEventHandler();
            God.AddEventHandler(new RankingEventHandler());
        }

        protected override IEnumerator ConfigDomainAsync()
        {
            // All domain setup runs in one action awaited through InvokeAsync; any exception is
            // logged and then rethrown to the caller of the action.
            Action action = () =>
            {
                try
                {
                    DomainUtil.AddItemModelsByText<RankingModelImpl>("RankModelConfig");
                    DomainUtil.AddItemModelsByText<RankAwardModel>("RankAwardModelConfig");

                    DomainUtil.AddItemModelsByText<LimitTimeRankModel>("LimitTimeRankModelConfig");

                    God.RegisterDomain(typeof(RankingTypeUIModelOwner), new RankingTypeUIModelOwner());
                    God.RegisterDomain(typeof(RankingOwner), new RankingOwner());

                    God.RegisterDomain(typeof(LimitTimeRankOwner), new LimitTimeRankOwner());

                    {//  add RankingTypeUIModels   
                        string text = God.GetConfigText("RankTypeUIModelConfig");
                        ModelPackage<RankingTypeUIModel> modelPackage = JsonMapper.ToObject<ModelPackage<RankingTypeUIModel>>(text);

                        RankingTypeUIModelOwner modelOwner = DomainUtil.RankingTypeUIModelOwner;

                        foreach (RankingTypeUIModel model in modelPackage.ModelList)
                        {
                            // Each UI model is keyed by its own rank type.
                            modelOwner.AddModel(model.RankType, model);
                        }
                    }


                }
                catch (Exception e)
                {
                    Debug.LogException(e);
                    throw;
                }
            };
            yield return CommonUtil.InvokeAsync(action);
        }

        protected override void ConfigSOHandler()
        {
            base.ConfigSOHandler();
            God.Server.AddSOHandler(new RankingSOHandler());
        }

        protected override void ConfigView()
        {
            base.ConfigView();

            PrefabViewRootLoader rankViewRootLoader
                = new PrefabViewRootLoader(RankAssetBundleName.Rank, "RankPanel");

            God.ViewManager.Register(new View(ViewKeys.RANK_VIEW, rankViewRootLoader, ViewType.PANEL));
        }
    }

    class RankingEventHandler : GodEventHandler
    {
        protected override void AfterAdded()
        {
            base.AfterAdded();
            // 点击排行榜的时候
            ManorEventsEX.GetManorEvents(God.Context).onManorMenuClick.Add(ManorMenuHandler);

            God.Events.View.onOpened.Add(ViewOpenedHandler);
            God.Events.View.onViewRootLoaded.Add(ViewLoadedHandler);

        }

        private void ManorMenuHandler(EventInfo<ManorMenuArgs, object> info)
        {
            // 排行榜
            if (info.Args.Info.GetManorMenuType().Equals(ManorMenuType.RANK))
            {
                // The required level comes from the configuration value RANK_OPEN_LEVEL; with 20,
                // for example, a level-19 player gets the tip and a level-20 player opens the
                // player-level ranking.
                if (DomainUtil.Player.Level >= God.GetPValue().GetInt("RANK_OPEN_LEVEL"))
                {
                    RankingUtil.OpenRankView(GodRankType.PLAYER_LEVEL_RANK);
                 
                }
                else
                {
                    string text = string.Format("{0}级开放排行榜", God.GetPValue().GetInt("RANK_OPEN_LEVEL"));
                    GodUnityUtil.ShowLabelTip(text);
                }
            }
        }

        private void ViewLoadedHandler(EventInfo<ViewEventArgs, View> info)
        {
            // Only the rank view's root is attached; load events of other views pass through.
            if (info.Sender.Key.Equals(ViewKeys.RANK_VIEW))
            {
                info.Sender.ViewRoot.AddChildAndReset();
            }
        }

        private void ViewOpenedHandler(EventInfo<ViewEventArgs, View> info)
        {
            // The open parameter selects the initial tab only when it is a GodRankType; any other
            // parameter, including null, leaves the selection to the controller.
            if (info.Sender.Key.Equals(ViewKeys.RANK_VIEW) && info.Args.Param is GodRankType)
            {
                info.Sender.ViewRoot.GetComponent<RankController>().SelectType((GodRankType)info.Args.Param);
            }
        }
    }
}
