/*
 * Runs the sweep results panel: it checks and sends sweep requests for the current level, then
 * shows the returned awards as a vertical stack of blocks. There is one block per sweep plus a
 * final block for extra awards. Assigning CampaignMopUpAwardInfo only sets a flag; the next Update
 * lays out the blocks and starts a fiber that reveals them one by one, each after its block's
 * completion event. Clicking the background or the list calls the parameterless SetAwardData,
 * which skips the animation and shows every block at once. The sweep and close buttons stay hidden
 * from the moment a request succeeds until the stack has been shown.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using bralania.god.campaign;
using bralania.god.common;
using bralania.god.basal;
using bralania.god.main;
using bralania.god.package;
using bralania.core;
using bralania.god.server;


class CampaignMopUpPanelController : MonoBehaviour {
    public GameObject closeBtn;
    public GameObject award;
    public GameObject batchSweepBtn;
    public GameObject againSweepBtn;
    public GameObject batchSweepLabel;
    public GameObject scrollView;
    public GameObject scrollBar;
    public GameObject bg;
    public GameObject scrollViewContainer;

    CampaignMopUpAwardInfo campaignMopUpAwardInfo;
    List<GameObject> itemList = new List<GameObject>();
    /// <summary>
    /// Set when new award info arrives; Update consumes it, so the layout runs on the next frame
    /// rather than inside the setter.
    /// </summary>
    bool isChanged = false;
    uint coroutineID;

    private CampaignLevelInfo _campaignLevelInfo;
    private int _remainSweepCount;
    /// <summary>
    /// Set by each block's completion event and by the skip path; the show fiber waits on it
    /// between blocks.
    /// </summary>
    private bool _isShowCompeted = false;

     UIScrollView uiSV;
    UIScrollBar uiSB;

    void Start()
    {
        uiSV = scrollView.GetComponent<UIScrollView>();
        uiSB = scrollBar.GetComponent<UIScrollBar>();
    }

    void OnEnable()
    {
        // Handlers are assigned, not added, so enabling the panel again does not stack them.
        // ResetBtn hides the buttons until the awards have been shown.
        UIEventListener.Get(bg).onClick = OnClickShowAward;
        UIEventListener.Get(scrollViewContainer).onClick = OnClickShowAward;
        UIEventListener.Get(closeBtn).onClick = OnClickCloseBtnHandler;
        UIEventListener.Get(batchSweepBtn).onClick = OnClickBatchSweepBtnHander;
        UIEventListener.Get(againSweepBtn).onClick = OnClickAgainSweepBtnHandler;

        ResetBtn();

        CampaignEventsEx.GetCampaignEvents(God.Context).onChangedCampaignDomain.Add(ChangedCampaignDomainHandler);

        CampaignEventsEx.GetCampaignEvents(God.Context).onShowMopUpAwardCompeted.Add(ShowMopUpAwardCompetedHandler);
    }

    void OnDisable()
    {
        CampaignEventsEx.GetCampaignEvents(God.Context).onChangedCampaignDomain.Remove(ChangedCampaignDomainHandler);

        CampaignEventsEx.GetCampaignEvents(God.Context).onShowMopUpAwardCompeted.Remove(ShowMopUpAwardCompetedHandler);
    }

    void OnClickShowAward(GameObject obj)
    {
        SetAwardData();
    }

    void ChangedCampaignDomainHandler(EventInfo<System.EventArgs, object> info)
    {
        // The level info is fetched again by the same item id, so the remaining count, the label
        // and the award info follow the newest domain state. The award info setter also flags a
        // new layout.
        GodCampaignLevelsModel campaignLevelsModel = DomainUtil.ItemModelOwner.GetModel<GodCampaignLevelsModel>(CurCampaginInfo.ItemID);
        CurCampaginInfo = DomainUtil.CampaignOwner.GetCampaignLevelInfo(campaignLevelsModel);

        SetBatchSweepLabel(CurCampaginInfo.RemainTimers);
        RemainSweepCount = CurCampaginInfo.RemainTimers;
        CampaignMopUpAwardInfo = DomainUtil.CampaignMopUpAwardInfo;
    }

    /// <summary>
    /// 关闭面板回调
    /// </summary>
    /// <param name="obj">closeView按钮</param>
    private void OnClickCloseBtnHandler(GameObject obj)
    {
        God.AudioManager.PlayAudio(GodAudioName.COMMON_CLOSEUI, false);
        var campaignOwner = DomainUtil.CampaignOwner;
        // Before the view closes, the owner's current item id is set back to the sweep item id.
        campaignOwner.CampaignParam.CurrItemID = campaignOwner.CurrSweepItemID;

        God.ViewManager.CloseView(ViewKeys.CAMPAIGN_MOP_UP_VIEW);
    }

    /// <summary>
    /// 再扫荡一次
    /// </summary>
    /// <param name="obj">扫荡一次按钮</param>
    private void OnClickAgainSweepBtnHandler(GameObject obj)
    {
        Sweep(1);
    }

    /// <summary>
    /// 扫荡至0次
    /// </summary>
    private void OnClickBatchSweepBtnHander(GameObject obj)
    {
        // Sweeps the whole remaining count in one request.
        Sweep(RemainSweepCount);
    }

    /// <summary>
    /// 扫荡战役关卡
    /// </summary>
    private void Sweep(int count)
    {
        // The checks run in this order: player level against the sweep limit, remaining count
        // above 0, energy for Count sweeps, then VIP level only when more than one sweep is asked
        // for. A cost of 6 with Count 5 needs 30 energy; with less, the buy-energy box opens
        // instead. Count is set before the energy check, and JudgeSweepCard and the request read
        // it later.
        God.AudioManager.PlayAudio(GodAudioName.COMMON_CLICK, false);
        int vipMopLevel = CurCampaginInfo.GetVipMopLevel();
        int mopUpLimitLevel = CurCampaginInfo.GetMopUpLimitLevel();
        int playerLevel = DomainUtil.Player.Level;
        int playerVipLevel = DomainUtil.Player.VipLevel;

        if (playerLevel >= mopUpLimitLevel)
        {
            if (CurCampaginInfo.RemainTimers > 0)
            {
                Count = count;

                if ((CurCampaginInfo.GetChallangeCostNum() * Count) <= GetEnergyNum())
                {
                    if (count > 1)
                    {
                        if (playerVipLevel >= vipMopLevel)
                        {
                            JudgeSweepCard();
                        }
                        else
                        {
                            MainEventsEx.GetMainEvents(God.Context).onRequestTipBoxOpen.Trigger(this, TipBoxArgs.Create("VIP不足", 1.5f));
                        }
                    }
                    else
                    {
                        JudgeSweepCard();
                    }
                }
                else
                {
                    ConfirmBoxManager.GetInstance().OpenConfirmBox(ConfirmBoxType.BUY_RES_BOX, ResourcesType.ENERGY);
                }
            }
            else
            {
                MainEventsEx.GetMainEvents(God.Context).onRequestTipBoxOpen.Trigger(this, TipBoxArgs.Create("挑战次数不足", 1.5f));
            }
        }
        else
        {
            string tips = string.Format("{0}级开放", mopUpLimitLevel);
            MainEventsEx.GetMainEvents(God.Context).onRequestTipBoxOpen.Trigger(this, TipBoxArgs.Create(tips, 1.5f));
        }
    }

    /// <summary>
    /// 判断是否使用扫荡券
    /// </summary>
    private void JudgeSweepCard()
    {
        // With at least Count sweep cards, the request is sent at once. Otherwise a confirm box
        // names the diamond cost, Count times the model's per-sweep diamond cost (3 sweeps at 10
        // gives 30), and the request is sent only if the player confirms.
        if (GetSweepCardNum() >= Count)
        {
            mopUpSureBtnHandler();
        }
        else
        {
            GodCampaignLevelsModel model = DomainUtil.ItemModelOwner.GetModel<GodCampaignLevelsModel>(CurCampaginInfo.ItemID);
            string tip = string.Format("扫荡券不足，将使用{0}钻石替代", Count * model.MopUpCostDiamondNum);
            OpenConfirmBoxCallback(tip, mopUpSureBtnHandler);
        }
    }

    /// <summary>
    /// 弹出提示框回调
    /// </summary>
    /// <param name="tip">提示文字</param>
    /// <param name="action">执行操作</param>
    private void OpenConfirmBoxCallback(string tip, System.Action action)
    {
        ConfirmBoxManager.GetInstance().OpenConfirmBox(ConfirmBoxType.DEFAULT_BOX, tip, action);
    }

    /// <summary>
    /// 扫荡操作处理
    /// </summary>
    private void mopUpSureBtnHandler()
    {
        God.GetService<CampaignService>().MopUp(CurCampaginInfo.ItemID, Count, MopUpCallback);
    }

    /// <summary>
    /// 扫荡回调
    /// </summary>
    void MopUpCallback(GodResponse response)
    {
        // On success the buttons are hidden again and a refresh event is raised; a failed response
        // changes nothing here.
        if (response.Succeed)
        {
            God.AudioManager.PlayAudio(GodAudioName.COMMON_SWEEP, false);
            ResetBtn();
            CampaignEventsEx.GetCampaignEvents(God.Context).onMopUpRefresh.Trigger(this, null);
        }
    }

    /// <summary>
    /// 设置关闭按钮和扫荡按钮
    /// </summary>
    private void ResetBtn()
    {
        batchSweepBtn.SetActive(false);
        againSweepBtn.SetActive(false);
        closeBtn.SetActive(false);
    }

    int Count { get; set; }

    /// <summary>
    /// 设置CampaignLevelInfo
    /// </summary>
    public void SetCampaginLevelInfo(CampaignLevelInfo info)
    {
        CurCampaginInfo = info;
        RemainSweepCount = info.RemainTimers;
        SetBatchSweepLabel(RemainSweepCount);
    }

    /// <summary>
    /// 设置扫荡Lable
    /// </summary>
    /// <param name="count">扫荡次数</param>
    private void SetBatchSweepLabel(int count)
    {
        if (count > 0)
            GodUnityUtil.SetLabelText(batchSweepLabel, string.Format("再扫{0}次", count), GodColor.YELLOW, UILabel.Effect.Shadow);
        else
            GodUnityUtil.SetLabelText(batchSweepLabel, "无法扫荡", GodColor.YELLOW, UILabel.Effect.Shadow);
    }

    /// <summary>
    /// 获取活力数量
    /// </summary>
    int GetEnergyNum()
    {
        return DomainUtil.ResourceOwner.GetResourceNum(ResourcesType.ENERGY);
    }

    /// <summary>
    /// 获取扫荡卷数量
    /// </summary>
    int GetSweepCardNum()
    {
        PackageOwner owner = DomainUtil.GoodsOwner;
        List<Goods> goodsList = owner.GetGoodsListByGoodsType(GoodsType.SWEEP_CARD);
        // Only the first sweep-card goods entry is counted; with no entry the count is 0.
        if (goodsList.Count > 0)
            return goodsList[0].Number;
        return 0;
    }

    /// <summary>
    /// 当前战役关信息
    /// </summary>
    CampaignLevelInfo CurCampaginInfo
    {
        get { return _campaignLevelInfo; }
        set { _campaignLevelInfo = value; }
    }

    /// <summary>
    /// 剩余扫荡次数
    /// </summary>
    int RemainSweepCount
    {
        get { return _remainSweepCount; }
        set { _remainSweepCount = value; }
    }

    void ShowMopUpAwardCompetedHandler(EventInfo<System.EventArgs, object> info)
    {
        _isShowCompeted = true;
    }

    void Update()
    {
        // Builds count+1 blocks, the last one for extra awards, hides them all, sets the scroll
        // bar to 0, and starts the animated fill.
        if (isChanged)
        {
            isChanged = false;
            List<CampaignMopUpAward> list = campaignMopUpAwardInfo.CampaignMopUpAwardList;
            int count = list.Count + 1;
            itemList = GodUnityUtil.GetShowGameObjectList(award, count, itemList, scrollView, false);
            foreach (GameObject obj in itemList)
            {
                obj.SetActive(false);
            }
            uiSB.value = 0.0f;
            coroutineID = God.RunFiber(SetAwardData(list), 0.0f);
        }
    }

    void StopCoroutine()
    {
        if (coroutineID > 0)
        {
            God.StopFiber(coroutineID);
            coroutineID = 0;
        }
    }

    IEnumerator SetAwardData(List<CampaignMopUpAward> list)
    {
        // For each block the data is set first, and the AwardList setter starts the block's own
        // animation and computes its Height at once. The block is then placed right below the
        // previous one using that Height: with heights 183 and 331, block 1 sits at -183 and block
        // 2 at -514 relative to block 0. From the third block on, the view scrolls to the end.
        int count = list.Count + 1;
        for (int i = 0; i < count; i++)
        {
            _isShowCompeted = false;
            CampaignMopUpAwardController controller = itemList[i].GetComponent<CampaignMopUpAwardController>();
            if (i < list.Count)
            {
                controller.SetCountLable(i + 1);
                controller.AwardList = list[i].AwardList;
            }
            else
            {
                controller.SetActive(false);
                controller.AwardList = campaignMopUpAwardInfo.ExtendAwardList;
            }
            itemList[i].SetActive(true);
            itemList[i].transform.localPosition = Vector3.zero;
            if (i > 0)
            {
                CampaignMopUpAwardController con = itemList[i - 1].GetComponent<CampaignMopUpAwardController>();
                float y = itemList[i - 1].transform.localPosition.y - con.Height;
                itemList[i].transform.localPosition = new Vector3(0.0f, y, 0.0f);
            }
            else
            {
                itemList[i].transform.localPosition = award.transform.localPosition;
            }
            if (i > 1)
            {
                uiSV.UpdatePosition();
                uiSB.value = 1.0f;
            }


            // Waits for the block's completion event before moving on; the flag was cleared at the
            // top of this pass.
            while (!_isShowCompeted)
            {
                yield return null;
            }
        }
        batchSweepBtn.SetActive(true);
        againSweepBtn.SetActive(true);
        closeBtn.SetActive(true);
    }

    public void SetAwardData()
    {
        // Skip path: stops the panel fiber, marks showing as complete, and tells running block
        // animations to stop. It then rebuilds every block through SetAwardList, which lays out
        // without animating, and uses the same stacking rule as the fiber.
        StopCoroutine();
        _isShowCompeted = true;
        CampaignEventsEx.GetCampaignEvents(God.Context).onStopMopUpAwardAnimation.Trigger(this, null);
        List<CampaignMopUpAward> list = campaignMopUpAwardInfo.CampaignMopUpAwardList;
        int count = list.Count + 1;
        foreach (GameObject obj in itemList)
        {
            obj.SetActive(false);
        }
        itemList = GodUnityUtil.GetShowGameObjectList(award, count, itemList, scrollView, false);
        for (int i = 0; i < count; i++)
        {
            CampaignMopUpAwardController controller = itemList[i].GetComponent<CampaignMopUpAwardController>();
            if (i < list.Count)
            {
                controller.SetCountLable(i + 1);
                controller.SetAwardList(list[i].AwardList);
            }
            else
            {
                controller.SetActive(false);
                controller.SetAwardList(campaignMopUpAwardInfo.ExtendAwardList);
            }

            itemList[i].SetActive(true);
            itemList[i].transform.localPosition = Vector3.zero;
            if (i > 0)
            {
                CampaignMopUpAwardController con = itemList[i - 1].GetComponent<CampaignMopUpAwardController>();
                float y = itemList[i - 1].transform.localPosition.y - con.Height;
                itemList[i].transform.localPosition = new Vector3(0.0f, y, 0.0f);
            }
            else
            {
                itemList[i].transform.localPosition = award.transform.localPosition;
            }
            if (i > 1)
            {
                uiSV.UpdatePosition();
                uiSB.value = 1.0f;
            }
        }
        batchSweepBtn.SetActive(true);
        againSweepBtn.SetActive(true);
        closeBtn.SetActive(true);
    }

    public CampaignMopUpAwardInfo CampaignMopUpAwardInfo
    {
        get { return campaignMopUpAwardInfo; }
        set
        {
            campaignMopUpAwardInfo = value;
            isChanged = true;
        }
    }
}
