/*
 * Shows the player's union summary and the union actions their role allows. OnEnable hides every
 * action button, takes the owner from DomainUtil.UnionOwner and subscribes to union events.
 * Assigning UnionOwner raises isChanged, and the next Update redraws all labels and sets button
 * visibility by chairman or vice-chairman role. Update also rewrites the dismiss countdown label
 * on every frame. Button clicks play a sound and either open a confirm box or call UnionService or
 * RankService. Their callbacks load a popup prefab from the union asset bundle and open it through
 * the main onRequestPopBoxOpen event.
 */
using System;
using System.Collections.Generic;
using bralania.core;
using UnityEngine;
using bralania.god.union;
using bralania.god.basal;
using bralania.god.common;
using bralania.god.main;
using bralania.god.server;
using bralania.god.ranking;

internal class UnionTotalInfoPanelController : MonoBehaviour {

    public GameObject unionName;
    public GameObject leaderName;
    public GameObject level;
    public GameObject ranking;

    public GameObject member;
    public GameObject build;
    public GameObject upgradeNeed;

    public GameObject announcementLabel;
    public GameObject announcement;
    public GameObject changeAnnouncementBtn;
    public GameObject unionListBtn;
    public GameObject quitBtn;
    public GameObject dismissBtn;
    public GameObject cancelDismissBtn;
    public GameObject dimissTimeLabel;
    public GameObject leftGrid;
    public GameObject unionShopBtn;
    public GameObject unionApplyBtn;

    public GameObject btnGrid;

    public GameObject chairManDesc;

    /// <summary>
    /// Backing field for the displayed union. It is written only through UnionOwner, so every
    /// change also raises isChanged.
    /// </summary>
    private UnionOwner unionOwner;

    /// <summary>
    /// Setting this never redraws directly. It only flags isChanged, so several assignments within
    /// one frame cost a single redraw in Update. Assigning the same object again still forces a
    /// full redraw.
    /// </summary>
    public UnionOwner UnionOwner {
        get { return unionOwner; }
        set {
            unionOwner = value;
            isChanged = true;
        }
    }

    /// <summary>
    /// Unity calls OnEnable before Start when the panel is first activated, so OnEnable's
    /// UnionOwner assignment is pending by then. Start caches leftUIGrid and btnUIGrid before the
    /// first Update consumes isChanged.
    /// </summary>
    void Start() {
        UIEventListener.Get(this.changeAnnouncementBtn).onClick = OnClickChangeAnnouncementHandler;
        UIEventListener.Get(this.unionListBtn).onClick = OnClickUnionListBtnHandler;
        UIEventListener.Get(this.quitBtn).onClick = OnClickQuitBtnHandler;
        UIEventListener.Get(this.dismissBtn).onClick = OnClickDimissBtnHandler;
        UIEventListener.Get(this.cancelDismissBtn).onClick = OnClickCancelDismissBtnHandler;
        UIEventListener.Get(this.unionShopBtn).onClick = OnClickUnionShopBtnHandler;
        UIEventListener.Get(this.unionApplyBtn).onClick = OnClickUnionApplyBtnHandler;

        GodUnityUtil.SetLabelText(chairManDesc, "公会宣言", GodColor.YELLOW, UILabel.Effect.Shadow);
        this.leftUIGrid = this.leftGrid.GetComponent<UIGrid>();
        this.btnUIGrid = btnGrid.GetComponent<UIGrid>();
    }

    /// <summary>
    /// Every action button is hidden here so buttons from a previous showing stay hidden until
    /// Update picks them by role. Because this can run before Start, it calls GetComponent directly
    /// instead of using the cached btnUIGrid.
    /// </summary>
    void OnEnable() {
        unionShopBtn.SetActive(false);
        unionApplyBtn.SetActive(false);
        unionListBtn.SetActive(false);
        cancelDismissBtn.SetActive(false);
        dismissBtn.SetActive(false);
        quitBtn.SetActive(false);
        btnGrid.GetComponent<UIGrid>().Reposition();
        this.UnionOwner = DomainUtil.UnionOwner;
        // Each subscription here is removed in OnDisable, so the handlers run only while the panel
        // is active.
        God.Context.GetUnionEvents().onChangedUnionInfoDomain.Add(OnChangedUnionDomainHandler);
        God.Context.GetUnionEvents().onFinishCountDown.Add(OnFinishCountDownHandler);
    }

    void OnDisable() {
        God.Context.GetUnionEvents().onChangedUnionInfoDomain.Remove(OnChangedUnionDomainHandler);
        God.Context.GetUnionEvents().onFinishCountDown.Remove(OnFinishCountDownHandler);
    }

    /// <summary>
    /// When the dismiss countdown ends, this closes the union view, but only if it is currently in
    /// the OPENED state.
    /// </summary>
    private void OnFinishCountDownHandler(EventInfo<EventArgs, object> Info) {
        if(God.ViewManager.GetView(ViewKeys.UNION_VIEW).State == View.ViewState.OPENED) {
            God.ViewManager.CloseView(ViewKeys.UNION_VIEW);
        }
    }

    private void OnClickUnionApplyBtnHandler(GameObject obj) {
        God.AudioManager.PlayAudio(GodAudioName.COMMON_CLICK);
        God.GetService<UnionService>().GetApplicationList(GetApplicationListHandler);
    }

    /// <summary>
    /// The apply panel is loaded only when the request succeeds. On failure nothing happens.
    /// </summary>
    private void GetApplicationListHandler(GodResponse response) {
        if(response.Succeed) {
            God.AS.Load<GameObject>(UnionAssetBundleName.UNION_PANEL, "UnionApplyPanel", LoadApplyCallback);
        }
    }

    private void LoadApplyCallback(GameObject obj) {
        // The applicant list is assigned before the pop box is requested, so the panel already
        // holds its data when it opens.
        obj.GetComponent<UnionApplyPanelController>().UnionApplicantPlayerList = DomainUtil.UnionOwner.GetUnionApplicantPlayerList();
        God.Context.GetMainEvents().onRequestPopBoxOpen.Trigger(this, RequestPopBoxOpenArgs.Create(1, obj));
    }

    private void OnClickUnionShopBtnHandler(GameObject obj) {
        God.AudioManager.PlayAudio(GodAudioName.COMMON_CLICK);
        God.ViewManager.OpenView(ViewKeys.EXCHANGE_VIEW, bralania.god.shop.ShopType.UNION);
    }

    private void OnChangedUnionDomainHandler(EventInfo<EventArgs, object> Info) {
        this.UnionOwner = DomainUtil.UnionOwner;
    }

    private void OnClickCancelDismissBtnHandler(GameObject obj) {
        God.AudioManager.PlayAudio(GodAudioName.COMMON_CLICK);
        God.GetService<UnionService>().CancelDismiss(CancelDisMissSuccCallback);
    }

    /// <summary>
    /// On success the buttons are swapped locally without waiting for a domain event. Setting the
    /// dismiss time to 0 makes Update clear the countdown label, and later redraws show dismiss
    /// instead of cancel.
    /// </summary>
    private void CancelDisMissSuccCallback(GodResponse response) {
        if(response.Succeed) {
            this.cancelDismissBtn.SetActive(false);
            this.dismissBtn.SetActive(true);
            btnGrid.GetComponent<UIGrid>().Reposition();
            this.UnionOwner.SetDismissTime(0);
        }
    }

    /// <summary>
    /// This only opens a confirm box. The dismiss request is sent from SureDimissBtnHandler, and
    /// only when the player confirms.
    /// </summary>
    private void OnClickDimissBtnHandler(GameObject obj) {
        God.AudioManager.PlayAudio(GodAudioName.COMMON_CLICK);
        string content = "公会将进入解散倒计时48小时(只有会长时只需2小时)，倒计时结束将解散公会且并不可恢复，是否确认解散？";
        Action yesAction = SureDimissBtnHandler;
        ConfirmBoxManager.GetInstance().OpenConfirmBox(ConfirmBoxType.DEFAULT_BOX, content, yesAction);
    }

    /// <summary>
    /// As with dismissal, the quit request is sent only from the confirm box's yes action.
    /// </summary>
    private void OnClickQuitBtnHandler(GameObject obj) {
        God.AudioManager.PlayAudio(GodAudioName.COMMON_CLICK);
        string content = "公会有很好的福利，退出后就不能享有公会福利啦，是否确认退出？";
        Action yesAction = SureQuitBtnHandler;
        ConfirmBoxManager.GetInstance().OpenConfirmBox(ConfirmBoxType.DEFAULT_BOX, content, yesAction);
    }

    private void SureDimissBtnHandler() {
        God.GetService<UnionService>().Dismiss(DimissSuccCallback);
    }

    /// <summary>
    /// The cancel button is moved to the dismiss button's position so it takes its slot. The
    /// dismiss time is not touched here, so the countdown label appears only once UnionOwner
    /// reports a positive time.
    /// </summary>
    private void DimissSuccCallback(GodResponse response) {
        if(response.Succeed) {
            this.dismissBtn.SetActive(false);
            this.cancelDismissBtn.transform.localPosition = this.dismissBtn.transform.localPosition;
            this.cancelDismissBtn.SetActive(true);
        }
    }

    private void SureQuitBtnHandler() {
        God.GetService<UnionService>().Quit(QuitUnionSuccCallback);
    }

    private void QuitUnionSuccCallback(GodResponse response) {
        if(response.Succeed) {
            God.ViewManager.CloseView(ViewKeys.UNION_VIEW);
        }
    }

    private void OnClickUnionListBtnHandler(GameObject obj) {
        God.AudioManager.PlayAudio(GodAudioName.COMMON_CLICK);
        // The list panel is not opened here. It is opened from GetRankListSuccCallback once the
        // ranking request returns.
        God.GetService<RankService>().GetRanklist(1035000003, 1, 50, GetRankListSuccCallback);
    }

    /// <summary>
    /// Unlike GetApplicationListHandler, this loads the panel without checking response.Succeed.
    /// </summary>
    private void GetRankListSuccCallback(GodResponse response) {
        God.AS.Load<GameObject>(UnionAssetBundleName.UNION_PANEL, "UnionListPanel", LoadCallback);
    }

    private void LoadCallback(GameObject obj) {
        // Here the pop box is requested before the item list is set, the reverse of the order in
        // LoadApplyCallback.
        God.Context.GetMainEvents().onRequestPopBoxOpen.Trigger(this, RequestPopBoxOpenArgs.Create(1, obj));
        obj.GetComponent<UnionListPanelController>().SetItemList(GetRankingItemList());
    }

    /// <summary>
    /// Returns the union ranking entries, ordered by a comparer on the Rank field.
    /// </summary>
    private List<RankingItem> GetRankingItemList() {
        return DomainUtil.RankingOwner.GetRankingItemList(GodRankType.UNION_RANK, new RankingItemComparer<int>(RankingFieldType.Rank, true));
    }

    private void OnClickChangeAnnouncementHandler(GameObject obj) {
        God.AudioManager.PlayAudio(GodAudioName.COMMON_CLICK);
        God.AS.Load<GameObject>(UnionAssetBundleName.UNION_PANEL, "UnionChangeAnnouncementPanel", LoadAnnouncementCallback);
    }

    private void LoadAnnouncementCallback(GameObject obj) {
        // The edit panel is seeded with the current notice text.
        obj.GetComponent<UnionChangeAnnoincementController>().SetAnnoincement(this.UnionOwner.Notice);
        God.Context.GetMainEvents().onRequestPopBoxOpen.Trigger(this, RequestPopBoxOpenArgs.Create(1, obj));
    }

    /// <summary>
    /// Raised by the UnionOwner setter and cleared by Update. The grid fields are filled in Start.
    /// </summary>
    private bool isChanged;
    private UIGrid leftUIGrid;
    private UIGrid btnUIGrid;

    /// <summary>
    /// The first block runs once for each flagged change. The countdown block below runs every
    /// frame so the remaining time keeps ticking.
    /// </summary>
    void Update() {
        if(isChanged) {
            isChanged = false;
            //左边table 布局
            this.leftUIGrid.Reposition();
            // Each label joins a yellow caption with a white value in one shadowed label.
            GodUnityUtil.SetLabelText(this.unionName, GodUnityUtil.GetAndSetColorStr("公会名称 :", GodColor.YELLOW) + GodUnityUtil.GetAndSetColorStr(unionOwner.UnionName, GodColor.WHITE), UILabel.Effect.Shadow);
            GodUnityUtil.SetLabelText(this.leaderName, GodUnityUtil.GetAndSetColorStr("会长名称 :", GodColor.YELLOW) + GodUnityUtil.GetAndSetColorStr(unionOwner.ChairmanName, GodColor.WHITE), UILabel.Effect.Shadow);
            GodUnityUtil.SetLabelText(this.level, GodUnityUtil.GetAndSetColorStr("公会等级 :", GodColor.YELLOW) + GodUnityUtil.GetAndSetColorStr(unionOwner.Level + "级", GodColor.WHITE), UILabel.Effect.Shadow);
            GodUnityUtil.SetLabelText(this.ranking, GodUnityUtil.GetAndSetColorStr("公会排名 :", GodColor.YELLOW) + GodUnityUtil.GetAndSetColorStr(unionOwner.Rank.ToString(), GodColor.WHITE), UILabel.Effect.Shadow);
            // The value has the form current/maximum. For example, MemberNum 12 and MaxMemberNum
            // 30 give "12/30".
            GodUnityUtil.SetLabelText(this.member, GodUnityUtil.GetAndSetColorStr("公会成员 :", GodColor.YELLOW) + GodUnityUtil.GetAndSetColorStr(unionOwner.MemberNum + "/" + unionOwner.MaxMemberNum, GodColor.WHITE), UILabel.Effect.Shadow);
            GodUnityUtil.SetLabelText(this.build, GodUnityUtil.GetAndSetColorStr("公会建设 :", GodColor.YELLOW) + GodUnityUtil.GetAndSetColorStr(unionOwner.BuildExp.ToString(), GodColor.WHITE), UILabel.Effect.Shadow);
            GodUnityUtil.SetLabelText(this.upgradeNeed, GodUnityUtil.GetAndSetColorStr("升级所需 :", GodColor.YELLOW) + GodUnityUtil.GetAndSetColorStr(unionOwner.MaxBuildExp.ToString(), GodColor.WHITE), UILabel.Effect.Shadow);
            // Editing the notice and reviewing applications are shown to the chairman and
            // vice-chairmen. The shop and union-list buttons are always shown.
            this.changeAnnouncementBtn.SetActive(this.unionOwner.SelfIsChairMan() || this.unionOwner.SelfIsViceChairMan());
            this.unionShopBtn.SetActive(true);
            this.unionApplyBtn.SetActive(this.unionOwner.SelfIsChairMan() || this.unionOwner.SelfIsViceChairMan());
            this.unionListBtn.SetActive(true);
            // For the chairman, exactly one of cancel or dismiss is shown: a positive dismiss time
            // gives cancel, otherwise dismiss. Non-chairmen see neither and get the quit button
            // instead.
            this.cancelDismissBtn.SetActive( this.unionOwner.SelfIsChairMan() && this.unionOwner.GetDismissTime() > 0);
            this.dismissBtn.SetActive( this.unionOwner.SelfIsChairMan() && !( this.unionOwner.GetDismissTime() > 0));
            this.quitBtn.SetActive(!this.unionOwner.SelfIsChairMan());
            // Repositioning after the visibility changes closes the gaps left by hidden buttons.
            btnUIGrid.Reposition();
            GodUnityUtil.SetLabelText(this.announcementLabel, unionOwner.Notice, UILabel.Effect.Shadow);
        }

        // The owner is checked for null before its dismiss time is read. A time of 0, as after a
        // cancel, blanks the label.
        if(UnionOwner != null) {
            if(UnionOwner.GetDismissTime() > 0) {
                GodUnityUtil.SetLabelText(this.dimissTimeLabel, "解散倒计时：" + CommonUtil.GetTimeTextByFormat_1(UnionOwner.GetDismissTime()), GodColor.LIGHT_GOLD, UILabel.Effect.Shadow);
            }
            else {
                GodUnityUtil.SetLabelText(this.dimissTimeLabel, string.Empty, UILabel.Effect.Shadow);
            }
        }
    }
}
