/*
 * Connects the trial screens to the rest of the game once this handler is added. Clicking a daily
 * experience or daily hunting building opens the trial view with the matching classify. Opening
 * the view stores the classify and requests its data from the server, and a finished battle marks
 * an open trial panel for refresh. It also prepares the trial and trial award view roots as they
 * load.
 */
using bralania.god.basal;
using bralania.core;
using bralania.god.manor;
using bralania.god.common;
using bralania.god.battlestage;
using UnityEngine;
using bralania.god.trial;
using bralania.god.server;

class TrialEventsHandler : GodEventHandler {

    protected override void AfterAdded() {
        base.AfterAdded();

        ManorEventsEX.GetManorEvents(God.Context).onBuildingClick.Add(this.OnBuildingClikHandler);

        God.Events.View.onViewRootLoaded.Add(ViewRootLoadedHandler);

        God.Events.View.onOpened.Add(this.OnOpendViewHandler);

        God.Events.BattleStage.onBattleFinished.Add(this.OnBattleStageFinishedHandler);
    }

    private void OnBattleStageFinishedHandler(EventInfo<object, StageBattlefield> info) {
        // Skipped unless the trial view is open, since otherwise there is no panel to refresh.
        if (God.ViewManager.GetView(ViewKeys.TRIAL_VIEW).State == View.ViewState.OPENED) {

            TrialPanelController trialPanelController = God.ViewManager.GetView(ViewKeys.TRIAL_VIEW).ViewRoot.GetComponent<TrialPanelController>();
            trialPanelController.IsChanged = true;
        }


    }


    private void ViewRootLoadedHandler(EventInfo<ViewEventArgs, View> info) {

        View view = info.Sender;
        GameObject viewRoot = info.Sender.ViewRoot;

        if (view.Key.Equals(ViewKeys.TRIAL_VIEW)) {

            GodUnityUtil.AddChildAndReset(viewRoot, null);
        }

        if (view.Key.Equals(ViewKeys.TRIAL_AWARD_VIEW)) {

            GodUnityUtil.AddBoxPanel(viewRoot);
        }
    }

    private void OnOpendViewHandler(EventInfo<ViewEventArgs, View> info) {

        View view = info.Sender;
        GameObject viewRoot = info.Sender.ViewRoot;

        if (view.Key.Equals(ViewKeys.TRIAL_VIEW)) {
            // The open parameter must be a TrialClassify, such as the one passed by
            // OnBuildingClikHandler; any other type makes this cast throw.
            TrialClassify tc = (TrialClassify)info.Args.Param;

            viewRoot.GetComponent<TrialPanelController>().TrialClassify = tc;

            // The reply is handled by TrialSOHandler, which refills TrialOwner and raises
            // onChangedTrialDomain.
            God.GetService<TrialService>().GetTrialClassifyInfo((int)tc);
        }

        if (view.Key.Equals(ViewKeys.TRIAL_AWARD_VIEW)) {

            // The award view expects a TrialInfo as its open parameter.
            viewRoot.GetComponent<TrialAwardPanelController>().TrialInfo = (TrialInfo)info.Args.Param;
        }

    }

    private void OnBuildingClikHandler(EventInfo<BuildingClickArgs, object> info) {
        if (info.Args.Info.GetBuildingType().Equals(BuildingType.DAILY_EXPERIENCE)) {
            God.ViewManager.OpenView(ViewKeys.TRIAL_VIEW, TrialClassify.DAILY_EXPERIENCE);
        } else if (info.Args.Info.GetBuildingType().Equals(BuildingType.DAILY_HUNTING)) {
            God.ViewManager.OpenView(ViewKeys.TRIAL_VIEW, TrialClassify.DAILY_HUNTING);
        }
    }

}
