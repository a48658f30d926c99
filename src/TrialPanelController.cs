/*
 * Hosts the trial screen and switches between the daily-experience and daily-hunting sub-panels.
 * TrialClassify chooses which one is shown. IsChanged, set from outside or by a trial-data event,
 * makes the next Update refresh the title sprite. That refresh also hands the trial list to the
 * matching sub-panel and activates only that panel. The back button hides everything and closes
 * the view.
 */
using System;
using System.Collections.Generic;

using UnityEngine;

using bralania.god;
using bralania.god.basal;
using bralania.god.common;
using bralania.core;
using bralania.god.main;
using bralania.god.trial;

class TrialPanelController : MonoBehaviour
{

    public GameObject backBtn;
    public GameObject title;
    public GameObject dailyPanel;
    public GameObject huntingPanel;
    private UISprite uiSprite;
    /// <summary>
    /// Both sub-panels use the same controller type. They differ only in which panel object they
    /// belong to.
    /// </summary>
    private DailyContainerPanelController dailyController;
    private DailyContainerPanelController huntingController;

    private void OnEnable()
    {
        UIEventListener.Get(backBtn).onClick = onClickBackBtnHandler;
        TrialEvents events = God.Context.GetTrialEvents();
        events.onChangedTrialDomain.Add(OnChangedTrialDomainHandler);
    }
    private void OnDisable()
    {
        TrialEvents events = God.Context.GetTrialEvents();
        events.onChangedTrialDomain.Remove(OnChangedTrialDomainHandler);
    }

    /// <summary>
    /// Trial data changes do not redraw here. They set IsChanged so the next Update refreshes.
    /// </summary>
    private void OnChangedTrialDomainHandler(EventInfo<EventArgs, object> info)
    {
        IsChanged = true;
    }
    /// <summary>
    /// The title and both sub-panels are hidden when the view closes, so a later open does not
    /// briefly show the old state.
    /// </summary>
    private void onClickBackBtnHandler(GameObject obj)
    {
        God.AudioManager.PlayAudio(GodAudioName.COMMON_RETURN);
        title.SetActive(false);
        God.ViewManager.CloseView(ViewKeys.TRIAL_VIEW);
        this.dailyPanel.SetActive(false);
        this.huntingPanel.SetActive(false);
    }

    void Start()
    {
        uiSprite = title.GetComponent<UISprite>();
        this.dailyController = this.dailyPanel.GetComponent<DailyContainerPanelController>();
        this.huntingController = this.huntingPanel.GetComponent<DailyContainerPanelController>();
    }
    void Update()
    {
        if (IsChanged)
        {
            IsChanged = false;
            // The title sprite name comes from the enum's integer value, for example "Title"
            // followed by that number.
            uiSprite.spriteName = "Title" + (int)TrialClassify;
            title.SetActive(true);
            // Only the sub-panel matching TrialClassify receives the full sorted trial list. The
            // other keeps whatever it had.
            if (TrialClassify == TrialClassify.DAILY_EXPERIENCE)
            {
                this.dailyController.TrialList = DomainUtil.TrialOwner.GetTrialList();
            }
            if (TrialClassify == TrialClassify.DAILY_HUNTING)
            {
                this.huntingController.TrialList = DomainUtil.TrialOwner.GetTrialList();
            }
            // Exactly one of the two panels is active when TrialClassify is one of these two
            // values. If it is neither, both are hidden.
            this.dailyPanel.SetActive(TrialClassify == TrialClassify.DAILY_EXPERIENCE);
            this.huntingPanel.SetActive(TrialClassify == TrialClassify.DAILY_HUNTING);
        }
    }


    /// <summary>
    /// Public so other code can request a refresh. It is cleared by Update after the refresh.
    /// </summary>
    public bool IsChanged { get; set; }

    public TrialClassify TrialClassify { get; set; }

}
