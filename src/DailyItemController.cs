/*
 * Shows one trial entry in a list: its title and background art, lock state, energy cost,
 * remaining attempts and a live cooldown countdown. Setting the TrialInfo property raises a flag.
 * The next Update reads that flag and redraws everything from the trial data once. The countdown
 * and description labels are refreshed every frame. Clicking the entry checks attempts, energy and
 * cooldown in that order, then either opens the formation screen or shows a short tip. The check
 * button opens the reward preview for the same trial.
 */
using System.Collections.Generic;
using System.Text;
using UnityEngine;

using bralania.god;
using bralania.god.basal;
using bralania.god.common;
using bralania.core;
using bralania.god.main;
using bralania.god.trial;

class DailyItemController : MonoBehaviour
{
    public GameObject title;

    public GameObject levelBtn;
    public GameObject lockBg;

    public GameObject openDescLabel;

    public GameObject descLabel;
    public GameObject checkBtn;
    public GameObject costLabel;
    public GameObject challengeCountLabel;
    public GameObject countDownLabel;

    //消耗资源、挑战次数
    public GameObject costContainer;

    /// <summary>
    /// Backing field for TrialInfo. Every Update reads it, so the entry needs a trial assigned
    /// before it runs.
    /// </summary>
    private TrialInfo trialInfo;
    /// <summary>
    /// Set by the TrialInfo setter and cleared by Update, so the full redraw happens once per
    /// assignment rather than every frame.
    /// </summary>
    private bool isChanged;

    /// <summary>
    /// These component caches are filled in Start, and Update relies on them when it redraws.
    /// </summary>
    private UISprite titleUIS;
    private UISprite levelBtnUIS;
    BoxCollider levelBtnBC;

    void OnEnable()
    {
        // Assigning onClick replaces any earlier delegate rather than adding one, so enabling the
        // object again does not stack click handlers. That is why OnDisable only removes the event
        // subscriptions.
        UIEventListener.Get(levelBtn).onClick = OnClickLevelBtnHandler;
        UIEventListener.Get(checkBtn).onClick = OnClickCheckBtnHandler;
        TrialEvents events = God.Context.GetTrialEvents();
        events.onChangedTrialDomain.Add(OnChangedTrialHandler);
        MainEvents mainEvent = God.Context.GetMainEvents();
        mainEvent.onGuideOperate.Add(GuideOperateHandler);
    }
    void OnDisable()
    {
        TrialEvents events = God.Context.GetTrialEvents();
        events.onChangedTrialDomain.Remove(OnChangedTrialHandler);
        MainEvents mainEvent = God.Context.GetMainEvents();
        mainEvent.onGuideOperate.Remove(GuideOperateHandler);
    }

    /// <summary>
    /// Lets a guide step press this entry. Param[0] is an index into the trial list sorted by
    /// ItemID. Only the entry whose trial has that ItemID reacts. For example, index 1 over trials
    /// with IDs 3, 7 and 9 triggers the entry showing trial 7.
    /// </summary>
    private void GuideOperateHandler(EventInfo<GuideOperateArgs, object> info)
    {
        if (info.Args.Type == GodOperationType.CHOOSE_TRAIL)
        {
            int index = System.Convert.ToInt32(info.Args.Param[0]);
            List<TrialInfo> trialInfos = DomainUtil.TrialOwner.GetTrialList();
            if (trialInfos[index].ItemID == TrialInfo.ItemID)
            {
                OnClickLevelBtnHandler(levelBtn);
            }
        }
    }

    /// <summary>
    /// Any change to trial data refreshes the attempts label. The rest of the entry is only redrawn
    /// when TrialInfo is set again.
    /// </summary>
    void OnChangedTrialHandler(EventInfo<System.EventArgs, object> info)
    {
        SetRemainCount();
    }
    void OnClickCheckBtnHandler(GameObject obj)
    {
        God.AudioManager.PlayAudio(GodAudioName.COMMON_CLICK);
        God.ViewManager.OpenView(ViewKeys.TRIAL_AWARD_VIEW, TrialInfo);
    }
    /// <summary>
    /// The checks run in a fixed order: remaining attempts, then energy, then cooldown. The first
    /// one that fails shows its tip for 1.5 and stops. Only when all three pass does the formation
    /// screen open with this trial's ID and a formation ID.
    /// </summary>
    void OnClickLevelBtnHandler(GameObject obj)
    {
        God.AudioManager.PlayAudio(GodAudioName.COMMON_CLICK);
        if (TrialInfo.RemainTimes > 0)
        {
            if (TrialInfo.IsSatifyChallenge())
            {
                if (TrialInfo.GetSpaceTime() <= 0)
                {
                    Attr attr = new Attr();
                    attr.Set("TrialID", TrialInfo.ItemID);
                    TrialType trialType = TrialInfo.GetTrialModel().GetTrialType();
                    // A fixed formation ID is picked for each of the five trial types. Any other
                    // type leaves formation at 0.
                    int formation = 0;
                    if (trialType.Equals(TrialType.CANYOU))
                    {
                        formation = 1022000900;
                    }
                    else if (trialType.Equals(TrialType.CASTLE))
                    {
                        formation = 1022001100;
                    }
                    else if (trialType.Equals(TrialType.FURNACE))
                    {
                        formation = 1022000800;
                    }
                    else if (trialType.Equals(TrialType.NEST))
                    {
                        formation = 1022001200;
                    }
                    else if (trialType.Equals(TrialType.SAINTESS))
                    {
                        formation = 1022001000;
                    }
                    attr.Set("formationID", formation);
                    DomainUtil.FormationOwner.OpenFormation(attr);
                    // The trial is also stored on TrialOwner as SelectTrialInfo when the formation
                    // screen is opened.
                    DomainUtil.TrialOwner.SelectTrialInfo = TrialInfo;
                }
                else
                {
                    God.Context.GetMainEvents().onRequestTipBoxOpen.Trigger(this, TipBoxArgs.Create("挑战时间未冷却", 1.5f));
                }
            }
            else
            {
                God.Context.GetMainEvents().onRequestTipBoxOpen.Trigger(this, TipBoxArgs.Create("体力不足", 1.5f));
            }
        }
        else
        {
            God.Context.GetMainEvents().onRequestTipBoxOpen.Trigger(this, TipBoxArgs.Create("挑战次数已用完", 1.5f));
        }
    }

    void Start()
    {
        titleUIS = title.GetComponent<UISprite>();
        levelBtnUIS = levelBtn.GetComponent<UISprite>();
        levelBtnBC = levelBtn.GetComponent<BoxCollider>();
    }
    void Update()
    {
        // This block runs only on the first frame after a new TrialInfo is set.
        if (isChanged)
        {
            isChanged = false;
            // Sprite names are built from the item ID. For example, ItemID 5 gives "LevelTitle5"
            // and "Bg5".
            titleUIS.spriteName = "LevelTitle" + trialInfo.ItemID;
            levelBtnUIS.spriteName = "Bg" + trialInfo.ItemID;
            if (trialInfo.Open)
            {
                levelBtnUIS.color = GodColors.GetColor(GodColor.WHITE);
            }
            else
            {
                levelBtnUIS.color = GodColors.GetColor(GodColor.BLACK);
            }
            // A locked trial is tinted black and its collider is disabled, so it cannot be
            // clicked. The lock overlay and the cost area follow the same Open flag.
            levelBtnBC.enabled = trialInfo.Open;
            lockBg.SetActive(!trialInfo.Open);

            GodUnityUtil.SetLabelText(openDescLabel, trialInfo.GetTrialModel().OpenDesc, GodColor.GOLD, UILabel.Effect.Shadow);
            descLabel.SetActive(trialInfo.Open && TrialInfo.GetSpaceTime() <= 0);
            GodUnityUtil.SetLabelText(descLabel, trialInfo.GetTrialModel().Desc, GodColor.GREEN, UILabel.Effect.Shadow);


            costContainer.SetActive(trialInfo.Open);
            StringBuilder sb = new StringBuilder();
            sb.Append(GodUnityUtil.GetAndSetColorStr("消耗:", GodColor.YELLOW));
            // The cost shown is the expected value of the trial's first challenge cost, the same
            // value IsSatifyChallenge compares against energy.
            sb.Append(GodUnityUtil.GetAndSetColorStr(trialInfo.GetTrialModel().GetFirstCost().GetExpectValue().ToString(), GodColor.WHITE));
            GodUnityUtil.SetLabelText(costLabel, sb.ToString(), UILabel.Effect.Shadow);

            SetRemainCount();
        }
        // This runs every frame. While a cooldown is running and attempts remain, the countdown
        // replaces the description. Otherwise the countdown is cleared and the description is
        // shown only for open trials.
        if (TrialInfo.GetSpaceTime() > 0 && TrialInfo.RemainTimes > 0)
        {
            GodUnityUtil.SetLabelText(countDownLabel, TrialInfo.GetCountDownDes(), GodColor.RED, UILabel.Effect.Shadow);
            descLabel.SetActive(false);
        }
        else
        {
            GodUnityUtil.SetLabelText(countDownLabel, string.Empty, UILabel.Effect.Shadow);
            descLabel.SetActive(trialInfo.Open);
        }
    }

    public TrialInfo TrialInfo
    {
        get
        {
            return this.trialInfo;
        }
        // Setting a trial does not update the UI immediately. It marks the entry so the next
        // Update redraws it.
        set
        {
            this.trialInfo = value;
            this.isChanged = true;
        }
    }
    /// <summary>
    /// Writes "remaining/total" attempts. For example, 2 left out of 5 reads as 2/5, with the
    /// numbers in white after a yellow prefix.
    /// </summary>
    private void SetRemainCount()
    {
        StringBuilder sb = new StringBuilder();
        sb.Append(GodUnityUtil.GetAndSetColorStr("挑战次数:", GodColor.YELLOW));
        sb.Append(GodUnityUtil.GetAndSetColorStr((trialInfo.RemainTimes.ToString() + "/"), GodColor.WHITE));
        sb.Append(GodUnityUtil.GetAndSetColorStr(trialInfo.GetTrialModel().TotalTimes.ToString(), GodColor.WHITE));
        GodUnityUtil.SetLabelText(challengeCountLabel, sb.ToString(), UILabel.Effect.Shadow);
    }
}
