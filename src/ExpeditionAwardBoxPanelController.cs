/*
 * Runs the expedition reward-chest panel. Each time it is enabled, every part is reset and the
 * closed chest drops in through a chain of shrinking bounce tweens, after which a prompt appears.
 * Clicking the chest makes it wobble and switches to an opening animation. One second later it
 * asks ExpeditionService for the reward that matches the owner's current type. On success the
 * opened chest pops up, the award list stored on the expedition owner is laid out as icons, and
 * for normal levels the local level states are moved forward. The confirm button closes the view
 * and fires OnChangedExpeditionInfo.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using bralania.god.basal;
using bralania.god.campaign;
using bralania.god.common;
using bralania.god.main;
using UnityEngine;
using bralania.god.expedition;
using bralania.god.server;
using Holoville.HOTween;
using Holoville.HOTween.Core;

class ExpeditionAwardBoxPanelController : MonoBehaviour
{
    public GameObject desc;
    public GameObject openBoxBtn;
    public GameObject openningBox;
    public GameObject openedBox;
    public GameObject grid;
    public GameObject sureBtn;
    public GameObject iconItem;
    public GameObject openBoxEff;
    public GameObject openningBoxEff;
    public GameObject openedBoxEff;

    /// <summary>
    /// Item instances are kept between openings and passed back into GetShowGameObjectList, so
    /// earlier icons can be reused.
    /// </summary>
    private List<GameObject> itemList;
    /// <summary>
    /// Set by ExpeditionEventHandler when the view opens. Update consumes it once to restart the
    /// closed-chest glow animation.
    /// </summary>
    public bool isChanged;
    private UIEffectController openningBoxUIE;
    private UIEffectController openningBoxEffUIE;

    /// <summary>
    /// Handlers are wired only once here. Everything that must be reset on each showing is done in
    /// OnEnable.
    /// </summary>
    void Start()
    {
        UIEventListener.Get(openBoxBtn).onClick = OnClickOpenBoxBtnHandler;
        UIEventListener.Get(sureBtn).onClick = OnClickSureBtnHandler;

        openningBoxUIE = openningBox.GetComponent<UIEffectController>();
        openningBoxEffUIE = openningBoxEff.GetComponent<UIEffectController>();
    }

    /// <summary>
    /// Fires OnChangedExpeditionInfo after closing so that listeners refresh once the reward has
    /// been taken.
    /// </summary>
    private void OnClickSureBtnHandler(GameObject obj)
    {
        God.ViewManager.CloseView(ViewKeys.EXPEDITION_AWARD_BOX_VIEW);
        ExpeditionEventsEx.GetExpeditionEvents(God.Context).OnChangedExpeditionInfo.Trigger(this);
    }

    /// <summary>
    /// The panel object is reused for every opening, so each element's visibility, position and
    /// scale is restored here before the drop animation starts.
    /// </summary>
    void OnEnable()
    {
        desc.SetActive(false);
        grid.SetActive(false);
        openBoxEff.SetActive(false);
        openBoxBtn.SetActive(true);

        //动一下
        var localTrans = openBoxBtn.transform;
        // The chest starts 615 units above its resting point and falls to zero in 0.2 s with
        // ease-out. FinishFirstDrop then continues the chain.
        localTrans.localPosition = new Vector3(0, 615, 0);
        var tp = new TweenParms();
        tp.OnComplete(new TweenDelegate.TweenCallback(FinishFirstDrop));
        tp.Ease(Holoville.HOTween.EaseType.EaseOutQuad);
        tp.Prop("localPosition", Vector3.zero);
        Holoville.HOTween.HOTween.To(localTrans, 0.2f, tp);

        openningBox.SetActive(false);
        openningBoxEff.SetActive(false);

        openedBox.SetActive(false);
        openedBox.transform.localPosition = Vector3.zero;
        openedBox.transform.localScale = Vector3.one;
        openedBoxEff.SetActive(false);

        sureBtn.SetActive(false);

        //恢复默认
        openBoxBtn.GetComponent<BoxCollider>().enabled = true;
        openBoxBtn.GetComponent<UIButton>().state = UIButtonColor.State.Normal;
    }

    /// <summary>
    /// The bounce chain goes 0→90 in 0.12 s, back to 0 in 0.12 s, 0→50 in 0.07 s, and back in 0.07
    /// s. Each step starts the next from its OnComplete, so both the heights and the durations
    /// shrink.
    /// </summary>
    private void FinishFirstDrop()
    {
        var localTrans = openBoxBtn.transform;
        var localPos = new Vector3(0, 90, 0);

        var tp = new TweenParms();
        tp.OnComplete(new TweenDelegate.TweenCallback(FinishFirstJump));
        tp.Ease(Holoville.HOTween.EaseType.EaseInQuad);
        tp.Prop("localPosition", localPos);
        Holoville.HOTween.HOTween.To(localTrans, 0.12f, tp);
    }

    private void FinishFirstJump()
    {
        var localTrans = openBoxBtn.transform;

        var tp = new TweenParms();
        tp.OnComplete(new TweenDelegate.TweenCallback(FinishSecondDrop));
        tp.Ease(Holoville.HOTween.EaseType.EaseOutQuad);
        tp.Prop("localPosition", Vector3.zero);
        Holoville.HOTween.HOTween.To(localTrans, 0.12f, tp);
    }

    private void FinishSecondDrop()
    {
        var localTrans = openBoxBtn.transform;
        var localPos = new Vector3(0, 50, 0);

        var tp = new TweenParms();
        tp.OnComplete(new TweenDelegate.TweenCallback(FinishSecondJump));
        tp.Ease(Holoville.HOTween.EaseType.EaseInQuad);
        tp.Prop("localPosition", localPos);
        Holoville.HOTween.HOTween.To(localTrans, 0.07f, tp);
    }

    private void FinishSecondJump()
    {
        var localTrans = openBoxBtn.transform;

        var tp = new TweenParms();
        tp.OnComplete(new TweenDelegate.TweenCallback(FinishThirdDrop));
        tp.Ease(Holoville.HOTween.EaseType.EaseOutQuad);
        tp.Prop("localPosition", Vector3.zero);
        Holoville.HOTween.HOTween.To(localTrans, 0.07f, tp);
    }

    /// <summary>
    /// This is the end of the drop chain. The glow and prompt appear, and the prompt scales to one
    /// in 0.2 s.
    /// </summary>
    private void FinishThirdDrop()
    {
        openBoxEff.SetActive(true);
        desc.SetActive(true);

        var localTrans = desc.transform;

        var tp = new TweenParms();
        tp.Ease(Holoville.HOTween.EaseType.Linear);
        tp.Prop("localScale", Vector3.one);
        Holoville.HOTween.HOTween.To(localTrans, 0.2f, tp);
    }

    void Update()
    {

        if (isChanged)
        {
            isChanged = false;
            ShowEffect(openBoxEff);
        }
    }

    /// <summary>
    /// The collider is turned off first so a second click cannot restart the sequence. The wobble
    /// runs from -3° to 3° as 10 yoyo loops of 0.05 s, about 0.5 s in total, before
    /// ShowBoxComplete.
    /// </summary>
    private void OnClickOpenBoxBtnHandler(GameObject obj)
    {

        God.AudioManager.PlayAudio(GodAudioName.COMMON_CLICK);
        obj.GetComponent<BoxCollider>().enabled = false;
        // Forces the Normal tint, since with the collider off the button gets no further input
        // that would reset its pressed look.
        openBoxBtn.GetComponent<UIButton>().state = UIButtonColor.State.Normal;

        var localTrans = obj.transform;

        localTrans.localRotation = Quaternion.Euler(0, 0, -3);
        var tp = new TweenParms();
        tp.Prop("localRotation", new Vector3(0, 0, 3));
        tp.Loops(10, Holoville.HOTween.LoopType.Yoyo);
        tp.OnComplete(new TweenDelegate.TweenCallback(ShowBoxComplete));
        Holoville.HOTween.HOTween.To(localTrans, 0.05f, tp);
    }

    /// <summary>
    /// Hides the closed chest and its glow and restarts both opening sprite animations from their
    /// first frame. The server request is then delayed through Delay.
    /// </summary>
    private void ShowBoxComplete()
    {

        ResetActive(openBoxBtn, openBoxEff);
        ShowEffect(openningBox);
        ShowEffect(openningBoxEff);

        God.RunFiber(Delay);
    }

    IEnumerator Delay()
    {
        // The one-second wait lets the opening animation play before the reward is requested.
        yield return new WaitForSeconds(1f);
        Gain();
    }

    /// <summary>
    /// The call is chosen by Owner.Type. For any other type no request is sent, and the panel stays
    /// on the opening animation with no confirm button.
    /// </summary>
    private void Gain()
    {
        if (Owner.Type.Equals(GodItemType.EXPEDITION_LEVELS))
        {
            God.GetService<ExpeditionService>().GainLevelsAward(GainSuccCallback);
        }
        else if (Owner.Type.Equals(GodItemType.EXPEDITION_CHALLANGE_LEVELS))
        {
            // The challenge reward is requested with the ID of the owner's current challenge
            // level.
            var teamID = Owner.GetCurExpeditionChallangeLevelsInfo().ID;
            God.GetService<ExpeditionService>().GainChallangeLevelsAward(teamID, GainSuccCallback);
        }
    }

    /// <summary>
    /// On a failed response nothing changes. The opening animation keeps showing and the confirm
    /// button stays hidden.
    /// </summary>
    private void GainSuccCallback(GodResponse response)
    {
        if (response.Succeed)
        {
            desc.SetActive(false);
            ResetActive(openningBox, openningBoxEff);
            openedBox.SetActive(true);
            //打开宝箱顶起
            var localTrans = openedBox.transform;
            var tp = new TweenParms();
            // The opened chest keeps its x, rises to y 160 and shrinks to half size in 0.1 s.
            // ShowAward then runs.
            tp.Prop("localPosition", new Vector3(localTrans.localPosition.x, 160, 0));
            tp.Prop("localScale", new Vector3(0.5f, 0.5f, 0.5f));
            tp.OnComplete(new TweenDelegate.TweenCallback(ShowAward));
            Holoville.HOTween.HOTween.To(localTrans, 0.1f, tp);
        }
    }

    /// <summary>
    /// Reads ChallangeAwardList, which ExpeditionSOHandler replaces on a successful award response.
    /// This runs after the 0.1 s pop-up that the same response starts.
    /// </summary>
    private void ShowAward()
    {
        ShowEffect(openedBoxEff);
        // The glow sits 18 left and 13 above the chest. For example, a chest at (0, 160) puts the
        // glow at (-18, 173).
        openedBoxEff.transform.localPosition = new Vector3(openedBox.transform.localPosition.x - 18, openedBox.transform.localPosition.y + 13, 0);
        var awards = Owner.ChallangeAwardList.GetAwardList();

        var gridUIG = grid.GetComponent<UIGrid>();
        // Setting maxPerLine to the award count keeps every award on a single row.
        gridUIG.maxPerLine = awards.Count;

        itemList = GodUnityUtil.GetShowGameObjectList(iconItem, awards.Count, itemList, grid, false);
        gridUIG.Reposition();

        // Each icon receives the award's sprite, white quantity text, an optional effect and a
        // click handler that shows its tooltip.
        for (int i = 0; i < awards.Count; i++)
        {
            var activeItem = itemList[i];
            PackageIconController item = activeItem.GetComponent<PackageIconController>();
            item.SetIcon(awards[i]);
            item.SetNum(awards[i].Num.ToString(), GodColor.WHITE);
            if (awards[i].NeedEffect())
            {
                item.ShowEffect(awards[i].EffectName);
            }
            UIEventListener.Get(itemList[i]).onClick = OnClickItemHandler;
        }
        grid.SetActive(true);
        sureBtn.SetActive(true);

        // For normal levels the current level is marked AWARDED locally. The entry at index Node
        // in the level list is then set to NORMAL. For example, Node 2 of 5 opens entry [2], and
        // the check node < count skips this step when Node is past the last index.
        if (Owner.Type.Equals(GodItemType.EXPEDITION_LEVELS))
        {
            var teamID = Owner.GetCurrentChallangeLevelsInfo().TeamID;
            var expeditionOwner = DomainUtil.ExpeditionOwner;
            if (expeditionOwner.HasExpeditionLevel(teamID))
            {
                expeditionOwner.GetExpeditionLevelInfo(teamID).State = LevelsState.AWARDED;
                var node = expeditionOwner.GetExpeditionLevelInfo(teamID).Node;
                if (node < expeditionOwner.GetExpeditionCount())
                {
                    var tid = expeditionOwner.GetExpeditionLevelList()[node].TeamID;
                    if (expeditionOwner.HasExpeditionLevel(tid))
                    {
                        expeditionOwner.GetExpeditionLevelInfo(tid).State = LevelsState.NORMAL;
                    }
                }
            }

        }
    }

    private void OnClickItemHandler(GameObject obj)
    {
        God.AudioManager.PlayAudio(GodAudioName.COMMON_OPENUI);
        ToolTipsManager.GetInstance().ShowTips(obj.GetComponent<PackageIconController>().ItemID, string.Empty);
    }

    /// <summary>
    /// Read from DomainUtil on every access, so the panel always sees the current owner.
    /// </summary>
    public ExpeditionOwner Owner
    {
        get { return DomainUtil.ExpeditionOwner; }
    }

    private void ResetActive(GameObject btn, GameObject eff)
    {
        btn.SetActive(false);
        eff.SetActive(false);
    }

    /// <summary>
    /// Needs a UISpriteAnimation on the object. The animation is restarted from its first frame
    /// each time it is shown.
    /// </summary>
    private void ShowEffect(GameObject obj)
    {
        obj.SetActive(true);
        obj.GetComponent<UISpriteAnimation>().ResetToBeginning();
    }
}
