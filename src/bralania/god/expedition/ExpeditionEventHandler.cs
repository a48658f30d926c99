/*
 * Connects the expedition views to framework events once the handler is added. Clicking the smelt
 * building opens the expedition view. When an expedition battle stage closes, a win by the
 * attacking camp opens the reward chest, and any other result just fires OnChangedExpeditionInfo.
 * Loaded roots of the three expedition views are attached with AddChildAndReset. On opening, the
 * main view requests fresh info from the server, the mystical view receives the challenge level
 * list, and the award box has isChanged set.
 */
using bralania.core;
using bralania.god.battlestage;
using bralania.god.common;
using bralania.god.basal;
using bralania.god.main;
using System;
using bralania.god.fighter;
using bralania.god.manor;
using UnityEngine;
using bralania.god.expedition;
using bralania.god.server;
using bralania.god.battle;

namespace bralania.god.expedition
{
    class ExpeditionEventHandler : GodEventHandler
    {
        protected override void AfterAdded()
        {
            base.AfterAdded();
            God.Events.View.onViewRootLoaded.Add(ViewRootLoadedHandler);
            God.Events.View.onOpened.Add(ViewOpenedHandler);

            var viewEvents = ManorEventsEX.GetManorEvents(God.Context);
            viewEvents.onBuildingClick.Add(OnBuildingClickHandler);

            God.Events.BattleStage.onStageClosed.Add(OnBattleStageClosedHandler);
        }

        private void OnBattleStageClosedHandler(EventInfo<object, BattleStage> info)
        {
            var battlefield = info.Sender.Battlefield;
            // Battle stages of any other type are ignored here.
            if (battlefield.Type.Equals(BattleType.EXPEDITION))
            {
                if (battlefield.Winner.Equals(Camp.ATTACK))
                {
                    // On the winning path the refresh happens later, when the chest panel's
                    // confirm button fires OnChangedExpeditionInfo. Both outcomes therefore end in
                    // a refresh.
                    God.ViewManager.OpenView(ViewKeys.EXPEDITION_AWARD_BOX_VIEW);
                }
                else
                {
                    ExpeditionEventsEx.GetExpeditionEvents(God.Context).OnChangedExpeditionInfo.Trigger(this);
                }
            }
        }

        private void OnBuildingClickHandler(EventInfo<BuildingClickArgs, object> info)
        {
             if (info.Args.Info.GetBuildingType().Equals(BuildingType.SMELT))
             {
                God.ViewManager.OpenView(ViewKeys.EXPEDITION_VIEW);
             }
        }

        private void ViewRootLoadedHandler(EventInfo<ViewEventArgs, View> info)
        {

            var view = info.Sender;
            var viewRoot = info.Sender.ViewRoot;
            if (view.Key.Equals(ViewKeys.EXPEDITION_VIEW))
            {
                GodUnityUtil.AddChildAndReset(viewRoot);
            }
            if (view.Key.Equals(ViewKeys.MYSTICAL_LEVEL_VIEW))
            {
                GodUnityUtil.AddChildAndReset(viewRoot);
            }
            if (view.Key.Equals(ViewKeys.EXPEDITION_AWARD_BOX_VIEW))
            {
                GodUnityUtil.AddChildAndReset(viewRoot);
            }
        }

        private void ViewOpenedHandler(EventInfo<ViewEventArgs, View> info)
        {
            var view = info.Sender;
            var viewRoot = info.Sender.ViewRoot;
            if (view.Key.Equals(ViewKeys.EXPEDITION_VIEW))
            {
                God.GetService<ExpeditionService>().GetExpeditionInfo();
            }
            if (view.Key.Equals(ViewKeys.MYSTICAL_LEVEL_VIEW))
            {
                // Passes the challenge list as ExpeditionOwner holds it at opening time, filled by
                // ExpeditionSOHandler from earlier server responses.
                viewRoot.GetComponent<MysticalLevelPanelController>().ChallangeLevelsInfoList = DomainUtil.ExpeditionOwner.GetExpeditionChallangeLevelList();
            }
            if (view.Key.Equals(ViewKeys.EXPEDITION_AWARD_BOX_VIEW))
            {
                // Consumed in the panel's Update, which restarts the closed-chest glow animation.
                viewRoot.GetComponent<ExpeditionAwardBoxPanelController>().isChanged = true;
            }
        }
    }
}
