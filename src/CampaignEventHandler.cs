/*
 * Routes campaign events to views and to the shared campaign state. AfterAdded subscribes every
 * handler, and most handlers read or write the CampaignOwner domain object (CampaignParam,
 * CurrShortcutItemID, IsSelectShowSign) before opening or filling a view. Showing the god award
 * has two paths. OnOpenCampaignGodAwardPanelHanler raises isShowGodAward and starts a fiber that
 * waits for the mop-up view. OnBattleStageClosedHandler also takes the flag after a normal or
 * elite camp battle. The path that clears the flag loads the panel. Only one fiber id is kept in
 * coroutineID, and StopCoroutine cancels it before a new fiber starts.
 */
using bralania.core;
using bralania.god.basal;
using bralania.god.battle;
using bralania.god.campaign;
using bralania.god.common;
using bralania.god.main;
using bralania.god.manor;
using bralania.god.server;
using UnityEngine;
using System;
using System.Collections;
using bralania.god.battlestage;

class CampaignEventHandler : GodEventHandler {
    /// <summary>
    /// Pending award request; MopUpOpenGodView and OnBattleStageClosedHandler clear it just before
    /// they load the panel.
    /// </summary>
    private bool isShowGodAward = false;
    /// <summary>
    /// Id returned by God.RunFiber; zero means no fiber is tracked, and StopCoroutine relies on
    /// that.
    /// </summary>
    private uint coroutineID;

    /// <summary>
    /// Subscribes the handlers below to manor, view, battle-stage and campaign events once this
    /// handler has been added to God.
    /// </summary>
    protected override void AfterAdded() {
        base.AfterAdded();
        ManorEventsEX.GetManorEvents(God.Context).onBuildingClick.Add(OnBuildingClickHandler);
        God.Events.View.onViewRootLoaded.Add(ViewRootLoadedHandler);
        God.Events.View.onOpened.Add(ViewOpenedHandler);
        God.Events.View.onSleep.Add(SleepHandler);
        God.Events.View.onWakeUped.Add(WakeUpedHandler);
        God.Events.BattleStage.onStageClosed.Add(OnBattleStageClosedHandler);
        CampaignEventsEx.GetCampaignEvents(God.Context).onOpenCampaignGodAwardPanel.Add(OnOpenCampaignGodAwardPanelHanler);
        CampaignEventsEx.GetCampaignEvents(God.Context).onOpenCampaignByShortcut.Add(OnOpenCampaignByShortcutHandler);
        CampaignEventsEx.GetCampaignEvents(God.Context).onMovePage.Add(OnMovePageHandler);
        CampaignEventsEx.GetCampaignEvents(God.Context).onOpenCampaignDetailsPanel.Add(OnOpenCampaignDetailsPanelHandler);
    }

    /// <summary>
    /// A swipe or a page button turns to the chapter before or after the current one; map taps are
    /// locked until the map has moved.
    /// </summary>
    private void OnMovePageHandler(EventInfo<CampaginPageEventArgs, object> info) {
        CampaignOwner campaignOwner = DomainUtil.CampaignOwner;
        // PREV asks the owner for the chapter before, any other type for the chapter after; that
        // chapter number becomes the new page.
        int page = info.Args.Type == PageType.PREV ? campaignOwner.GetPrevChapter() : campaignOwner.GetNextChapter();
        // The lock is triggered before the page change, so listeners of the page change already
        // see map clicks locked.
        CampaignEventsEx.GetCampaignEvents(God.Context).onLockMapClick.Trigger(this, LockMapClickArgs.Create(true));
        CampaignEventsEx.GetCampaignEvents(God.Context).onChangedCampaignPage.Trigger(this, CampaginPageEventArgs.Create(page, info.Args.Type));
    }

    /// <summary>
    /// The details panel inside the challenge view shows or hides the enemies of its level.
    /// </summary>
    private void OnOpenCampaignDetailsPanelHandler(EventInfo<EventArgs, object> info) {
        // The cast assumes the sender is the ChallengePanelController and throws for any other
        // sender.
        ChallengePanelController challenge = (ChallengePanelController)info.Sender;
        // Passing true includes inactive children, which is needed because the panel stays
        // inactive while closed; [0] takes the first match.
        CampaignDetailsPanelController details = challenge.gameObject.GetComponentsInChildren<CampaignDetailsPanelController>(true)[0];
        // Each call flips visibility, so the same event both opens and closes the panel.
        details.gameObject.SetActive(!details.gameObject.activeSelf);
        // The model is copied on every toggle, so the panel follows the level the challenge view
        // shows now.
        details.Model = challenge.Model;
    }

    private void OnBattleStageClosedHandler(EventInfo<object, BattleStage> info) {
        BattleType battleType = info.Sender.Battlefield.Type;
        // Only normal and elite campaign battles release a pending award.
        if (battleType == BattleType.NORMAL_CAMP || battleType == BattleType.ELITE_CAMP) {
            if (isShowGodAward) {
                isShowGodAward = false;
                // Cancels a MopUpOpenGodView fiber that may still be waiting for the mop-up view,
                // so the panel is not loaded by both paths.
                this.StopCoroutine();
                this.coroutineID = God.RunFiber(NormalOpenGodView, 0f);
            }
        }
    }

    private IEnumerator NormalOpenGodView() {
        // Waits one frame before the load starts.
        yield return null;
        God.AS.Load<GameObject>(CampaignAssetBundleName.CAMPAIGN_GOD_AWARD_PANEL, "CampaignGodAwardPanel", LoadCallback);
    }

    private void SleepHandler(EventInfo<ViewSleepArgs, View> info) {
        if (info.Sender.Key.Equals(ViewKeys.CAMPAIGN_VIEW)) {
            CampaignOwner campaignOwner = DomainUtil.CampaignOwner;
            // Saves the current CampaignParam into the sleep args so WakeUpedHandler can restore
            // it.
            info.Args.SetData(campaignOwner.CampaignParam);
        }
    }

    private void WakeUpedHandler(EventInfo<ViewWakeUpedArgs, View> info) {
        string key = info.Sender.Key;
        if (key.Equals(ViewKeys.CAMPAIGN_VIEW)) {
            CampaignOwner campaignOwner = DomainUtil.CampaignOwner;
            // Restores the param saved by SleepHandler and sets the shortcut item again from its
            // CurrItemID.
            campaignOwner.CampaignParam = info.Args.GetData<CampaignParam>();
            campaignOwner.CurrShortcutItemID = campaignOwner.CampaignParam.CurrItemID;
        }
        else if (key.Equals(ViewKeys.CAMPAIGN_MOP_UP_VIEW)) {
            GameObject viewRoot = info.Sender.ViewRoot;
            CampaignMopUpPanelController ctrl = viewRoot.GetComponent<CampaignMopUpPanelController> ();
            // The mop-up view refreshes its award data each time it wakes.
            ctrl.SetAwardData ();
        }
    }

    private void OnOpenCampaignByShortcutHandler(EventInfo<ShortcutOpenCampaignArgs, object> info) {
        CampaignLevelsModel model = info.Args.Model;
        CampaignOwner campaignOwner = DomainUtil.CampaignOwner;
        // The chosen level replaces the current CampaignParam, and IsSelectShowSign is set true,
        // while the building-click path sets it false.
        CampaignParam campaignParam = new CampaignParam(model);
        campaignOwner.CampaignParam = campaignParam;
        campaignOwner.CurrShortcutItemID = info.Args.GetItemID();
        campaignOwner.IsSelectShowSign = true;
        // The model goes along as the view parameter; ViewOpenedHandler casts it back and gives it
        // to ChallengePanelController.
        God.ViewManager.OpenView(ViewKeys.CHALLENGE_VIEW, model);
    }

    private void StopCoroutine(){
        // Zero marks "no fiber", so the stop call is skipped when nothing is running.
        if(this.coroutineID > 0){
            God.StopFiber(this.coroutineID);
            this.coroutineID = 0;
        }
    }

    /// <summary>
    /// The flag is raised before the fiber starts, so a battle close that comes first can take over
    /// the request.
    /// </summary>
    private void OnOpenCampaignGodAwardPanelHanler(EventInfo<EventArgs, object> info) {
        this.isShowGodAward = true;
        this.StopCoroutine();
        this.coroutineID = God.RunFiber(MopUpOpenGodView, 0f);
    }

    private IEnumerator MopUpOpenGodView(){
        // Polls once per frame until the mop-up view reports OPENED; when it is already open, no
        // frame is spent waiting.
        if (God.ViewManager.GetView(ViewKeys.CAMPAIGN_MOP_UP_VIEW).State != View.ViewState.OPENED) {
            while (God.ViewManager.GetView(ViewKeys.CAMPAIGN_MOP_UP_VIEW).State != View.ViewState.OPENED) {
                yield return null;
            }
        }

        // Clearing the flag before loading means a later battle close finds nothing pending and
        // does not load the panel again.
        if (isShowGodAward) {
            this.isShowGodAward = false;
            God.AS.Load<GameObject>(CampaignAssetBundleName.CAMPAIGN_GOD_AWARD_PANEL, "CampaignGodAwardPanel", LoadCallback);
        } 
    }

    /// <summary>
    /// Shared by both load paths. It gives the panel the current award list, asks the main events
    /// to open it as a pop box, then plays the windfall sound once.
    /// </summary>
    private void LoadCallback(GameObject obj){
        obj.GetComponent<CampaignGodAwardPanelController>().AwardList = DomainUtil.CampaignGodAward.GetAwardList();
        MainEventsEx.GetMainEvents(God.Context).onRequestPopBoxOpen.Trigger(this, RequestPopBoxOpenArgs.Create(1, obj));
        God.AudioManager.PlayAudio(GodAudioName.COMMON_WINDFALL, false);
    }

    /// <summary>
    /// Prepares a freshly loaded view root by key. The campaign, challenge and both shop-tip roots
    /// go through AddChildAndReset, and the ranking, box and mop-up roots get a box panel.
    /// </summary>
    private void ViewRootLoadedHandler(EventInfo<ViewEventArgs, View> info) {
        View view = info.Sender;
        GameObject viewRoot = info.Sender.ViewRoot;
        if (view.Key.Equals(ViewKeys.CAMPAIGN_VIEW)) {
            GodUnityUtil.AddChildAndReset(viewRoot, null);
        }
        if (view.Key.Equals(ViewKeys.CHALLENGE_VIEW)) {
            GodUnityUtil.AddChildAndReset(viewRoot, null);
        }
        if (view.Key.Equals(ViewKeys.CAMPAIGN_RANKING_VIEW)) {
            viewRoot.AddBoxPanel();
        }
        if (view.Key.Equals(ViewKeys.CAMPAIGN_BOX_VIEW)) {
            viewRoot.AddBoxPanel();
        }
        if (view.Key.Equals(ViewKeys.CAMPAIGN_MOP_UP_VIEW)) {
            viewRoot.AddBoxPanel();
        }
        if (view.Key.Equals(ViewKeys.CAMPAIGN_MYSTICAL_SHOP_TIP_VIEW) 
            || view.Key.Equals(ViewKeys.CAMPAIGN_BLACK_MARKET_SHOP_TIP_VIEW)) {
            GodUnityUtil.AddChildAndReset(viewRoot, null);
        }
    }

    /// <summary>
    /// Hands each opened view its data; info.Args.Param has a different type per key, so each
    /// branch casts it to what that view's opener passed.
    /// </summary>
    private void ViewOpenedHandler(EventInfo<ViewEventArgs, View> info) {
        View view = info.Sender;
        GameObject viewRoot = view.ViewRoot;
        if (view.Key.Equals(ViewKeys.CAMPAIGN_VIEW)) {
            // Sets isChanged on every open of the campaign view.
            viewRoot.GetComponent<CampaignPanelController>().isChanged = true;
        }
        if (view.Key.Equals(ViewKeys.CHALLENGE_VIEW)) {
            viewRoot.GetComponent<ChallengePanelController>().Model = (CampaignLevelsModel)info.Args.Param;
        }
        if (view.Key.Equals(ViewKeys.CAMPAIGN_RANKING_VIEW)) {
            // Param arrives boxed as an int, so it is unboxed to int before the cast to the enum.
            CampaignType campaignType = (CampaignType)(int)info.Args.Param;
            viewRoot.GetComponent<CampaignRankingPanelController>().CampaignType = campaignType;
            if (campaignType.Equals(CampaignType.NORMAL)) {
                // Normal and elite rankings are requested with different list ids and the same
                // other arguments.
                God.GetService<RankService>().GetRanklist(1035000004, 1, 50, null);
            } else {// 此为精英
                God.GetService<RankService>().GetRanklist(1035000005, 1, 50, null);
            }
        }
        if (view.Key.Equals(ViewKeys.CAMPAIGN_BOX_VIEW)) {
            viewRoot.GetComponent<CampaignBoxPanelController>().CampaignChapter = DomainUtil.CampaignOwner.GetCurrCampaignChapter();
        }
        if (view.Key.Equals(ViewKeys.CAMPAIGN_MOP_UP_VIEW)) {
            // Param is a level item id. Its model is looked up, and the level's progress info goes
            // to the mop-up panel together with the shared award info.
            GodCampaignLevelsModel model = DomainUtil.ItemModelOwner.GetModel<GodCampaignLevelsModel>((int)info.Args.Param);
            CampaignLevelInfo info1 = DomainUtil.CampaignOwner.GetCampaignLevelInfo((CampaignLevelsModel)model);
            CampaignMopUpPanelController ctrl = viewRoot.GetComponent<CampaignMopUpPanelController>();
            ctrl.CampaignMopUpAwardInfo = DomainUtil.CampaignMopUpAwardInfo;
            ctrl.SetCampaginLevelInfo(info1);
        }
        if (view.Key.Equals(ViewKeys.CAMPAIGN_MYSTICAL_SHOP_TIP_VIEW) 
            || view.Key.Equals(ViewKeys.CAMPAIGN_BLACK_MARKET_SHOP_TIP_VIEW)) {
            viewRoot.GetComponent<CampaignShopTipController>().ShopType = (bralania.god.shop.ShopType)(int)info.Args.Param;
        }
    }

    private void OnBuildingClickHandler(EventInfo<BuildingClickArgs, object> info) {
        // Picks the newest chapter by using the chapter count as the chapter number. Example: with
        // 5 chapters, chapter 5 is fetched; if its first level fails IsMatchLimitLevel, chapter 4
        // is used instead.
        if (info.Args.Info.GetBuildingType().Equals(BuildingType.CAMPAIGN)) {
            CampaignOwner campaignOwner = DomainUtil.CampaignOwner;
            CampaignType campaignType = campaignOwner.CampaignParam.CurrCampaignType;
            int length = campaignOwner.GetCampaignChapterList(campaignType).Count;
            CampaignChapter campaignChapter = campaignOwner.GetCampaignChapter(campaignType, length);
            // When no chapter is found, the existing CampaignParam is kept and the view opens with
            // it.
            if (campaignChapter != null) {
                if(!campaignChapter.GetCampaignLevelInfoList()[0].IsMatchLimitLevel()){
                    length--;
                    campaignChapter = campaignOwner.GetCampaignChapter(campaignType, length);
                }
                int length1 = campaignChapter.GetCampaignLevelInfoList().Count;
                // The last level of the chosen chapter becomes both the shortcut item and the item
                // of the new CampaignParam.
                int itemId = campaignOwner.CurrShortcutItemID = campaignChapter.GetCampaignLevelInfoList()[length1 - 1].ItemID;
                campaignOwner.CampaignParam = new CampaignParam(itemId, length, campaignType);
            }
            // Cleared on this path, unlike the shortcut path, which sets it.
            campaignOwner.IsSelectShowSign = false;
            God.ViewManager.OpenView(ViewKeys.CAMPAIGN_VIEW, null);
        }
    }
}
