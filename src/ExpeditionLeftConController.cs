/*
 * Drives the left column of the expedition screen: a vertically draggable strip of level markers,
 * plus buttons for rules, the exchange shop, reset and mystical levels. Setting Owner only raises
 * a flag, and the next Update redraws the markers, labels and strip position from it. The strip's
 * Y is shared through LevelsPosition, DownPosY and UpPosY. Start fixes the bounds, press release
 * stores the resting position, and drags add the touch's total delta to it. Update or a successful
 * reset then moves it to computed positions.
 */
using UnityEngine;
using System.Collections;
using bralania.god.expedition;
using bralania.god.basal;
using bralania.god.server;
using bralania.god.common;
using bralania.god.main;
using bralania.god.campaign;
using Holoville.HOTween;
using bralania.god.shop;
using System.Collections.Generic;

class ExpeditionLeftConController : MonoBehaviour
{
    public GameObject explainBtn;
    public GameObject exchangeBtn;
    public GameObject resetBtn;
    public GameObject mysticalBtn;
    public GameObject resetCountLabel;
    public GameObject levelLabel;
    public GameObject levels;
    public GameObject levelItem;
    public GameObject levelsContrainer;
    private List<GameObject> itemList;
    private ExpeditionOwner owner;
    private bool isChanged;
    private bool isHasNewMystical;

    void Start()
    {
        // Creates or reuses one marker per level model and places each at the model's position;
        // Update later fills these markers by index.
        List<ExpeditionLevelsModel> modelList = DomainUtil.ItemModelOwner.getModelList<ExpeditionLevelsModel>(GodItemType.EXPEDITION_LEVELS);
        itemList = GodUnityUtil.GetShowGameObjectList(levelItem, modelList.Count, itemList, levelsContrainer);
        for (int i = 0; i < modelList.Count; i++)
        {
            itemList[i].transform.localPosition = modelList[i].GetPosition();
        }
        LevelsPosition = levels.transform.localPosition;
        DownPosY = LevelsPosition.y;
        // Smallest Y the strip reaches: Update's auto-scroll never goes below it, and from node 13
        // on it is also the drag limit.
        UpPosY = -630f;
        AddHandler();
    }

    private float DownPosY { get; set; }

    private float UpPosY { get; set; }

    private void AddHandler()
    {
        UIEventListener.Get(explainBtn).onClick = OnClickExplainBtnHandler;
        UIEventListener.Get(exchangeBtn).onClick = OnClickExchangeBtnHandler;
        UIEventListener.Get(resetBtn).onClick = OnClickResetBtnHandler;
        UIEventListener.Get(mysticalBtn).onClick = OnClickMysticalBtnHandler;

        UIEventListener.Get(levels).onDrag = OnDragLevelsHandler;
        UIEventListener.Get(levels).onPress = OnPressLevelsHandler;

        // The event only sets a flag; the button's entrance animation waits for the next redraw
        // caused by setting Owner.
        ExpeditionEventsEx.GetExpeditionEvents(God.Context).OnHasNewMystical.Add(OnHasNewMysticalHandler);
    }

    private void OnHasNewMysticalHandler(bralania.core.EventInfo<System.EventArgs, object> info)
    {
        isHasNewMystical = true;
    }

    /// <summary>
    /// On release the current position becomes the drag base, because the drag handler adds the
    /// touch's total delta since press to this base rather than per-frame deltas.
    /// </summary>
    private void OnPressLevelsHandler(GameObject obj, bool isPress)
    {
        if (!isPress)
        {
            LevelsPosition = obj.transform.localPosition;
        }
    }

    private void OnDragLevelsHandler(GameObject obj, Vector2 delta)
    {
        // Nothing moves without a current challenge level. The strip stays between DownPosY and a
        // node-dependent lower limit; below node 4, except on the final level, it either keeps its
        // resting Y or is pinned to DownPosY.
        if (CheckCurChallangeLevelsInfo())
        {
            float value = LevelsPosition.y + UICamera.currentTouch.totalDelta.y;
            // The limit drops 140 per node past 5: with DownPosY 0, node 5 gives -280 and node 7
            // gives -280 - 2*140 = -560.
            float value1 = DownPosY - 280f - (Owner.GetCurrentChallangeLevelsInfo().Node - 5) * 140;
            // At node 13 the formula would give -1400 with DownPosY 0, which is past UpPosY, so
            // UpPosY is used.
            if (Owner.GetCurrentChallangeLevelsInfo().Node >= 13)
            {
                value1 = UpPosY;
            }
            if (value >= DownPosY)
            {
                obj.transform.localPosition = new Vector3(0, DownPosY, 0);
            }
            else if (value <= value1)
            {
                if (Owner.GetCurrentChallangeLevelsInfo().Node < 4)
                {
                    obj.transform.localPosition = new Vector3(0, LevelsPosition.y, 0);
                }
                else
                {
                    obj.transform.localPosition = new Vector3(0, value1, 0);
                }
            }
            else
            {
                if (Owner.IsFinalLevel())
                {
                    obj.transform.localPosition = new Vector3(0, value, 0);
                }
                else
                {
                    if (Owner.GetCurrentChallangeLevelsInfo().Node < 4)
                    {
                        obj.transform.localPosition = new Vector3(0, LevelsPosition.y, 0);
                    }
                    else
                    {
                        obj.transform.localPosition = new Vector3(0, value, 0);
                    }
                }
            }
        }
    }

    private bool CheckCurChallangeLevelsInfo()
    {
        return Owner.GetCurrentChallangeLevelsInfo() != null;
    }

    private Vector3 LevelsPosition { get; set; }

    private void OnClickMysticalBtnHandler(GameObject obj)
    {
        God.AudioManager.PlayAudio(GodAudioName.COMMON_CLICK);
        God.ViewManager.OpenView(ViewKeys.MYSTICAL_LEVEL_VIEW);
    }

    private void OnClickResetBtnHandler(GameObject obj)
    {
        God.AudioManager.PlayAudio(GodAudioName.COMMON_CLICK);
        int time = DomainUtil.ResourceOwner.GetResourceByType(ResourcesType.EXPEDITION_RESET_TIMES).Number;
        // A reset is offered only while the EXPEDITION_RESET_TIMES resource is above zero. The
        // text says it is free unless the owner reports a cost, in which case it shows the diamond
        // amount and name from ResetCost. Otherwise a box without a callback reports that no
        // resets are left.
        if (time > 0)
        {
            string str = GodUnityUtil.GetAndSetColorStr("(本次免费)", GodColor.GREEN);
            System.Action hanlder = sureBtnHandler;
            if (Owner.IsNeedResetCost())
            {
                DemandResult result = Owner.ResetCost.GetResourceDemandResult(ResourcesType.DIAMOND);
                str = GodUnityUtil.GetAndSetColorStr(string.Format("(本次消耗{0}{1})", result.GetExpectValue(), result.GetName()), GodColor.GREEN);
            }
            ConfirmBoxManager.GetInstance().OpenConfirmBox(ConfirmBoxType.DEFAULT_BOX, "重置后将回到第1层并重置所有诸神状态和主角复活次数，是否确定重置？\n" + str, hanlder);
        }
        else
        {
            ConfirmBoxManager.GetInstance().OpenConfirmBox(ConfirmBoxType.EXPEDITION_REST_BOX, "您今天已无重置次数\n提高VIP等级可获得更多的重置次数");
        }
    }

    private void sureBtnHandler()
    {
        God.GetService<ExpeditionService>().ResetExpedition(ResetCallback);
    }

    /// <summary>
    /// On success the strip snaps to DownPosY and every marker is hidden; markers come back only
    /// when Owner is set again and Update reactivates one per level. A failed reply changes
    /// nothing.
    /// </summary>
    private void ResetCallback(GodResponse response)
    {
        if (response.Succeed)
        {
            levels.transform.localPosition = new Vector3(0, DownPosY, 0);

            foreach (GameObject go in itemList)
            {
                go.SetActive(false);
            }
        }
    }

    private void OnClickExchangeBtnHandler(GameObject obj)
    {
        God.AudioManager.PlayAudio(GodAudioName.COMMON_CLICK);
        God.ViewManager.OpenView(ViewKeys.EXCHANGE_VIEW, ShopType.EXPEDITION);
    }

    private void OnClickExplainBtnHandler(GameObject obj)
    {
        God.AudioManager.PlayAudio(GodAudioName.COMMON_CLICK);
        God.AS.Load<GameObject>(ExpeditionAssetBundleName.EXPEDITION_PANEL, "ExpeditionExplainPanel", LoadCallback);
    }

    private void LoadCallback(GameObject obj)
    {
        MainEventsEx.GetMainEvents(God.Context).onRequestPopBoxOpen.Trigger(this, RequestPopBoxOpenArgs.Create(1, obj));
    }

    /// <summary>
    /// Started after the button was enlarged to 1.5 and moved aside; after 0.3 s it tweens back to
    /// scale 1 at its local origin in 0.2 s.
    /// </summary>
    private IEnumerator DelayDoScale()
    {
        yield return new WaitForSeconds(0.3f);
        Transform trans = mysticalBtn.transform;
        TweenParms tp = new TweenParms();
        tp.Ease(EaseType.EaseInQuad);
        tp.Prop("localScale", Vector3.one);
        tp.Prop("localPosition", Vector3.zero);
        HOTween.To(trans, 0.2f, tp);
    }

    private void Update()
    {
        // Redraw runs once per Owner assignment, on the next frame, and first restores the stored
        // resting Y.
        if (isChanged)
        {
            isChanged = false;
            levels.transform.localPosition = new Vector3(0, 791, 0);
            levels.transform.localPosition = LevelsPosition;

            // The mystical button shows only while the owner has challenge levels, and animates in
            // only if a new-mystical event arrived since the last redraw.
            mysticalBtn.SetActive(Owner.HasChallangeLevel());
            if (isHasNewMystical)
            {
                isHasNewMystical = false;
                mysticalBtn.transform.localPosition = new Vector3(510, -190, 0);
                mysticalBtn.transform.localScale = new Vector3(1.5f, 1.5f, 1.5f);
                God.RunFiber(DelayDoScale, 0);
            }

            if (Owner.GetExpeditionLevelList().Count > 0)
            {
                // Marker i shows level i, so itemList must hold at least as many markers as the
                // owner has levels.
                for (int i = 0; i < Owner.GetExpeditionLevelList().Count; i++)
                {
                    itemList[i].GetComponent<ExpeditionLevelsController>().ExpeditionLevelsInfo = Owner.GetExpeditionLevelList()[i];
                    itemList[i].SetActive(true);
                    // Awarded levels lose their collider, so only unclaimed markers open the award
                    // tip.
                    itemList[i].GetComponent<BoxCollider>().enabled = !Owner.GetExpeditionLevelList()[i].IsAwarded();
                    UIEventListener.Get(itemList[i]).onClick = OnClickItemHandler;
                }
            }
            if (Owner.GetExpeditionChallangeLevelList().Count > 0)
            {
                int leve = Owner.GetExpeditionChallangeLevelList().Count;
                GodUnityUtil.SetLabelText(levelLabel, leve.ToString(), GodColor.WHITE, UILabel.Effect.Shadow);
            }
            int time = DomainUtil.ResourceOwner.GetResourceByType(ResourcesType.EXPEDITION_RESET_TIMES).Number;
            GodUnityUtil.SetLabelText(resetCountLabel, "今日剩余：" + time + "次", GodColor.YELLOW, UILabel.Effect.Shadow);
            if (Owner.GetCurrentChallangeLevelsInfo() != null)
            {

                if (Owner.IsFinalLevel())
                {
                    var posV = new Vector3(0, UpPosY, 0);
                    levels.transform.localPosition = posV;
                    LevelsPosition = posV;
                }
                else
                {
                    if (Owner.CanMove())
                    {
                        // Same limit as dragging, clamped to UpPosY: with DownPosY 0, node 6 gives
                        // -420 and node 10 gives -980, which is raised to -630. LevelsPosition
                        // takes the target at once, before the 0.2 s tween ends.
                        float value = DownPosY - 280f - (Owner.GetCurrentChallangeLevelsInfo().Node - 5) * 140;
                        if (value <= UpPosY) value = UpPosY;
                        Transform trans = levels.transform;
                        TweenParms tp = new TweenParms();
                        Vector3 pos = new Vector3(0, value, 0);
                        tp.Ease(EaseType.EaseOutQuad);
                        tp.Prop("localPosition", pos);
                        HOTween.To(trans, 0.2f, tp);
                        LevelsPosition = pos;
                    }
                    else
                    {
                        var posV = new Vector3(0, DownPosY, 0);
                        levels.transform.localPosition = posV;
                        LevelsPosition = posV;
                    }
                }

            }
        }
    }

    private void OnClickItemHandler(GameObject obj)
    {
        God.AudioManager.PlayAudio(GodAudioName.COMMON_CLICK);
        ExpeditionLevelsController con = obj.GetComponent<ExpeditionLevelsController>();
        God.AS.Load<GameObject, ExpeditionLevelInfo>(ExpeditionAssetBundleName.EXPEDITION_PANEL, "ExpeditionAwardTip", LoadExpeditionAwardTipCallback, con.ExpeditionLevelsInfo);
    }

    private void LoadExpeditionAwardTipCallback(GameObject obj, ExpeditionLevelInfo info)
    {
        obj.GetComponent<ExpeditionAwardTipController>().SetData(info.GetResAward());
        // Node is 1-based, so node N anchors on marker N-1; the tip sits at that marker's
        // world-space center moved 0.7 to the right.
        Vector3 pos = NGUIMath.CalculateAbsoluteWidgetBounds(itemList[info.Node - 1].transform).center;
        pos.x += 0.7f;
        MainEventsEx.GetMainEvents(God.Context).onRequestMessageBoxOpen.Trigger(this, RequestMessageBoxOpenEventArgs.Create(obj, pos, false));
    }

    /// <summary>
    /// Any assignment, even of the same owner, schedules a full redraw on the next Update.
    /// </summary>
    public ExpeditionOwner Owner
    {
        get { return owner; }
        set
        {
            owner = value;
            isChanged = true;
        }
    }
}
