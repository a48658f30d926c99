/*
 * Drives the panel for one campaign level. It shows the level's icon, stars, costs, remaining
 * attempts and preview awards, and handles challenging, single and batch sweeps, buying attempts
 * and closing. Setting Model, enabling the panel or a campaign domain change only raises
 * isChanged, and the next Update rebuilds the whole display once from the level info CampaignOwner
 * holds for Model. A sweep passes through Sweep's checks before MopUp is sent. Service callbacks
 * and the mop-up refresh event then update only the count labels and the add button.
 */
using System;
using System.Collections.Generic;
using bralania.core;
using bralania.god.basal;
using bralania.god.campaign;
using bralania.god.common;
using bralania.god.main;
using bralania.god.package;
using bralania.god.server;
using UnityEngine;

public class ChallengePanelController : MonoBehaviour {

    public GameObject closeBtn;
    public GameObject changeBtn;
    public GameObject batchSweepBtn;
    public GameObject singleSweepBtn;
    public GameObject starBar;
    public GameObject titleNameLabel;
    public GameObject sweepDescLabel;
    public GameObject remainTimesLabel;
    public GameObject costLabel;
    public GameObject sweepCostLabel;
    public GameObject awardGrid;
    public GameObject awardIcon;
    public GameObject detailsBtn;
    public GameObject remainTime;
    public GameObject campaignIcon;
    public GameObject sweep;
    public GameObject addBtn;
    public GameObject batchSweepLabel;
    public GameObject scrollView;

    /// <summary>
    /// Dirty flag read by Update; it is set by OnEnable, the Model setter and the domain-change
    /// event, so several changes within one frame cause a single rebuild.
    /// </summary>
    private bool isChanged;
    /// <summary>
    /// Award icon objects kept between rebuilds and handed back to
    /// GodUnityUtil.GetShowGameObjectList, which sizes the list to the award count.
    /// </summary>
    private List<GameObject> itemList;
    private CampaignType campaignType;
    private UIButton batchSweepBtnUB;
    private UIButton singleSweepBtnUB;
    private BoxCollider batchSweepBtnBC;
    private BoxCollider singleSweepBtnBC;
    private CampaignIconController campaignIconController;
    private StarBarController starBarController;
    private UIGrid awardUG;
    private UIScrollView awardUSV;
    private CampaignLevelsModel model;

    /// <summary>
    /// Caches the button, collider, grid and scroll components and wires the click handlers. Unity
    /// runs Start before the first Update, so these caches exist before OnEnable's isChanged
    /// triggers the first rebuild.
    /// </summary>
    private void Start () {
		itemList = new List<GameObject>();
		
		// Fixed hint shown under the sweep buttons; it states the three-star rule that Update
		// enforces by disabling both sweep buttons.
		GodUnityUtil.SetLabelText(sweepDescLabel, "(3星通关开启扫荡)", GodColor.GREEN, UILabel.Effect.Shadow);
		
		UIEventListener.Get(closeBtn).onClick = ClickCloseBtnHandler;
		UIEventListener.Get(changeBtn).onClick = ClickChangeBtnHandler;
		UIEventListener.Get(batchSweepBtn).onClick = ClickBatchSweepBtnHandler;
		UIEventListener.Get(singleSweepBtn).onClick = ClickSingleSweepBtnHandler;
        UIEventListener.Get(detailsBtn).onClick = ClickDetailsBtnHandler;
        UIEventListener.Get(addBtn).onClick = OnClickAddBtnHandler;

        batchSweepBtnUB = batchSweepBtn.GetComponent<UIButton>();
        singleSweepBtnUB = singleSweepBtn.GetComponent<UIButton>();
        batchSweepBtnBC = batchSweepBtn.GetComponent<BoxCollider>();
        singleSweepBtnBC = singleSweepBtn.GetComponent<BoxCollider>();
        campaignIconController = campaignIcon.GetComponent<CampaignIconController>();
        starBarController = starBar.GetComponent<StarBarController>();
        awardUG = awardGrid.GetComponent<UIGrid>();
        awardUSV = scrollView.GetComponent<UIScrollView>();

    }

    /// <summary>
    /// Each time the panel is shown, the award scroll is reset and a rebuild is forced, because the
    /// level data may have changed while the panel was hidden. The three subscriptions here are
    /// removed in OnDisable.
    /// </summary>
    private void OnEnable()
    {
        scrollView.GetComponent<UIScrollView>().ResetPosition();
        isChanged = true;

        CampaignEventsEx.GetCampaignEvents(God.Context).onChangedCampaignDomain.Add(ChangedCampaignDomainHandler);
        MainEventsEx.GetMainEvents(God.Context).onGuideOperate.Add(GuideOperateHandler);
        CampaignEventsEx.GetCampaignEvents(God.Context).onMopUpRefresh.Add(OnMopUpRefreshHandler);

    }

    /// <summary>
    /// Hides the sweep area and removes the same three handlers that OnEnable added, so a hidden
    /// panel does not react to campaign or guide events.
    /// </summary>
    private void OnDisable()
    {
        sweep.SetActive(false);
        CampaignEventsEx.GetCampaignEvents(God.Context).onChangedCampaignDomain.Remove(ChangedCampaignDomainHandler);
        MainEventsEx.GetMainEvents(God.Context).onGuideOperate.Remove(GuideOperateHandler);
        CampaignEventsEx.GetCampaignEvents(God.Context).onMopUpRefresh.Remove(OnMopUpRefreshHandler);

    }

    private void OnMopUpRefreshHandler(EventInfo<EventArgs, object> info)
    {
        RefreshMopUpCount();
    }

    /// <summary>
    /// A tutorial step of type MOD_UP_CAMPAIGN performs one sweep through the same checks as the
    /// single-sweep button.
    /// </summary>
    private void GuideOperateHandler(EventInfo<GuideOperateArgs, object> info)
    {
        if (info.Args.Type == GodOperationType.MOD_UP_CAMPAIGN)
        {
            Sweep(1);
        }
    }

    /// <summary>
    /// Opens either the purchase-limit box or a confirmation that shows the cost of a reset. Only
    /// the confirmation path can reach sureBtnHandler and the BuyChallangeTimes request.
    /// </summary>
    private void OnClickAddBtnHandler(GameObject obj)
    {
        God.AudioManager.PlayAudio(GodAudioName.COMMON_CLICK, false);
        Action action = sureBtnHandler;
        int cost = GetCurCampaignLevelInfo().BuyTimeCost.GetFirstResourceDemandResult().GetExpectValue();
        string costName = GetCurCampaignLevelInfo().BuyTimeCost.GetFirstResourceDemandResult().GetResourceDesc();
        int buyTimes = GetCurCampaignLevelInfo().BuyTimes;
        int buyLimitTimes = GetCurCampaignLevelInfo().BuyLimitTimes;

        // With 3 buys used and a limit of 3, the limit box is shown and no purchase can be made.
        if (buyTimes >= buyLimitTimes)
        {
            ConfirmBoxManager.GetInstance().OpenConfirmBox(ConfirmBoxType.BUY_ELITE_REST_BOX, buyTimes, buyLimitTimes);

        }
        else
        {
            // The tip shows the first resource demand of BuyTimeCost, for example cost 50 with its
            // resource name, and the used and maximum buy counts, for example 1/3.
            string tip = string.Format("是否花费{0}{1}重置关卡\n（今日已重置{2}/{3}次）", cost, costName, buyTimes, buyLimitTimes);
            ConfirmBoxManager.GetInstance().OpenConfirmBox(ConfirmBoxType.DEFAULT_BOX, tip, action);

             
        }
    }

    private void sureBtnHandler()
    {
        // The service call uses Model.ItemID, so Model must still be set when the player confirms.
        God.GetService<CampaignService>().BuyChallangeTimes(Model.ItemID, BuyChallangeTimesCallback);

    }

    /// <summary>
    /// On success the attempts are refilled locally without a full rebuild: RemainTimers is set to
    /// the level's total, both count labels show the full total, and the add button is hidden. A
    /// failed response changes nothing.
    /// </summary>
    private void BuyChallangeTimesCallback(GodResponse response)
    {
        if (response.Succeed)
        {
            if (GetCurCampaignLevelInfo() != null)
            {
                int totalTimes = GetCurCampaignLevelInfo().GetTotalTimes();
                GetCurCampaignLevelInfo().RemainTimers = totalTimes;

                GodUnityUtil.SetLabelText(remainTimesLabel, "挑战次数：" + totalTimes + "/" + totalTimes, GodColor.YELLOW, UILabel.Effect.Shadow);
                GodUnityUtil.SetLabelText(batchSweepLabel, string.Format("扫荡{0}次", totalTimes), GodColor.WHITE, UILabel.Effect.Shadow);
                addBtn.SetActive(false);
            }


        }

    }

    private void ClickDetailsBtnHandler(GameObject obj)
    {
        God.AudioManager.PlayAudio(GodAudioName.COMMON_CLICK, false);
        CampaignEventsEx.GetCampaignEvents(God.Context).onOpenCampaignDetailsPanel.Trigger(this, null);
    }

    private void ChangedCampaignDomainHandler(EventInfo<EventArgs, object> info)
    {
        isChanged = true;
    }

    /// <summary>
    /// Runs the full rebuild at most once per frame and only while isChanged is set. isChanged is
    /// cleared first, so a change raised during the rebuild is picked up on the next frame.
    /// </summary>
    private void Update () {
		if(isChanged){
			isChanged = false;
			
			//Init Button Status
			batchSweepBtnUB.state = UIButtonColor.State.Normal;
			batchSweepBtnBC.enabled = true;
			
			singleSweepBtnUB.state = UIButtonColor.State.Normal;
			singleSweepBtnBC.enabled = true;
            
			CampaignLevelInfo campaignLevelInfo = GetCurCampaignLevelInfo();
			if(campaignLevelInfo != null){
                sweep.SetActive( campaignLevelInfo.IsBoss());
				//未达到3星时关闭扫荡按钮
				if(campaignLevelInfo.GetStarNum() < 3){
					batchSweepBtnUB.state = UIButtonColor.State.Disabled;
					batchSweepBtnBC.enabled = false;
					
					singleSweepBtnUB.state = UIButtonColor.State.Disabled;
					singleSweepBtnBC.enabled = false;
				}
				
				GodCampaignLevelsModel model = DomainUtil.ItemModelOwner.GetModel<GodCampaignLevelsModel>(campaignLevelInfo.ItemID);				
				campaignIconController.SetIcon(model, 1.0f);
				// ResetStar turns every star off before the new level info is assigned, and
				// StarBarController lights the earned stars on its own next Update.
				starBarController.ResetStar();
				starBarController.CampaignLevelInfo = campaignLevelInfo;
				
				GodUnityUtil.SetLabelText(costLabel, "消耗：" + campaignLevelInfo.GetChallangeCostNum(), GodColor.YELLOW, UILabel.Effect.Shadow );
				GodUnityUtil.SetLabelText(sweepCostLabel, "x" + GetSweepCardNum(), GodColor.WHITE, UILabel.Effect.Shadow );
				
				int totalTimes = campaignLevelInfo.GetTotalTimes();
				int remainTimes = campaignLevelInfo.RemainTimers;

                // The remaining-attempt line appears only for elite levels; for other types the
                // label is cleared.
                remainTime.SetActive(CampaignType == CampaignType.ELITE);

                if (CampaignType == CampaignType.ELITE)
                {
                    GodUnityUtil.SetLabelText(remainTimesLabel, "挑战次数：" + remainTimes + "/" + totalTimes, GodColor.YELLOW, UILabel.Effect.Shadow);
                }
                else
                {
                    GodUnityUtil.SetLabelText(remainTimesLabel, string.Empty, UILabel.Effect.Shadow);
                }

                // The add button appears only when no attempts remain, matching the "cannot sweep"
                // text on the batch button below.
                addBtn.SetActive(remainTimes <= 0);

                if (remainTimes > 0)
                {
                    // The batch button's label shows the number of sweeps it will request, which
                    // is the full RemainTimers value passed by ClickBatchSweepBtnHandler.
                    GodUnityUtil.SetLabelText(batchSweepLabel, string.Format("扫荡{0}次", remainTimes), GodColor.WHITE, UILabel.Effect.Shadow);
                }else{
                    GodUnityUtil.SetLabelText(batchSweepLabel, "无法扫荡", GodColor.WHITE, UILabel.Effect.Shadow);
                }

                
				GodUnityUtil.SetLabelText(titleNameLabel, campaignLevelInfo.GetLevelName(), GodColor.BROWN, UILabel.Effect.Shadow);
				
				// The preview awards are reordered by CheckCampare before any icon is created.
				List<Award> awardList = CheckCampare(campaignLevelInfo.GetPreviewAwardList());
				
				// maxPerLine equals the award count, so the grid places every icon in one row and
				// the scroll view handles any overflow.
				awardUG.maxPerLine = awardList.Count;
				
				// Icons are reused or created to match the award count, then the grid repositions
				// them before each icon receives its item.
				itemList = GodUnityUtil.GetShowGameObjectList(awardIcon, awardList.Count, itemList, awardGrid, false);
				awardUG.Reposition();
				
				// itemList[i] matches awardList[i], so tapping an icon shows tooltips for that
				// award's item.
				for(int i = 0; i < awardList.Count; i+=1){
					PackageIconController itemIconController = itemList[i].GetComponent<PackageIconController>();
					itemIconController.SetIcon(awardList[i].ItemID, 1.0f);
                    UIEventListener.Get(itemList[i]).onClick = OnClickItemHandler;
				}
				
				awardUSV.ResetPosition();
			}
		}
	}

    /// <summary>
    /// Reorders the awards into three groups: soul stones in their input order, then other goods by
    /// descending quality, then every non-goods item in input order. For example, [hero, goods q2,
    /// soul stone, goods q4] becomes [soul stone, q4, q2, hero].
    /// </summary>
    private List<Award> CheckCampare(List<Award> list)
    {
        List<Award> awardList1 = new List<Award>();
        foreach (Award award in list)
        {
            // Each award is rebuilt from its alias with a count of 0, so only the item's identity
            // is carried into the display list.
            Award award1 = new Award(award.Alias, 0);
            ItemModel model = award1.GetModel();

            if (model is GoodsModel && ((GoodsModel)model).GetGoodsType() == GoodsType.SOUL_STONE)
            {
                awardList1.Add(award1);
            }
        }

        List<Award> awardList2 = new List<Award>();
        foreach (Award award in list)
        {
            Award award1 = new Award(award.Alias, 0);
            ItemModel model = award1.GetModel();

            if (model is GoodsModel && ((GoodsModel)model).GetGoodsType() != GoodsType.SOUL_STONE)
            {
                awardList2.Add(award1);
            }
        }

        // Only this middle group is sorted, and it contains only GoodsModel items, so Campare's
        // GetModel<GoodsModel> calls always get goods.
        awardList2.Sort(Campare);
        List<Award> awardList3 = new List<Award>();
        foreach (Award award in list)
        {
            Award award1 = new Award(award.Alias, 0);
            ItemModel model = award1.GetModel();

            if (!(model is GoodsModel))
            {
                awardList3.Add(award1);
            }
        }

        foreach (Award award in awardList2)
        {
            awardList1.Add(award);
        }

        foreach (Award award in awardList3)
        {
            awardList1.Add(award);
        }

        return awardList1;
    }

    /// <summary>
    /// Subtracts a's quality from b's, so a higher quality sorts first. For example, b at 4 and a
    /// at 2 gives 2, which places b before a.
    /// </summary>
    private int Campare(Award a, Award b)
    {
        return (int)(b.GetModel<GoodsModel>().GetQuality()) - (int)(a.GetModel<GoodsModel>().GetQuality());
    }


    private void OnClickItemHandler(GameObject obj)
    {
        God.AudioManager.PlayAudio(GodAudioName.COMMON_CLICK, false);
        PackageIconController controller = obj.GetComponent<PackageIconController>();
        ToolTipsManager.GetInstance().ShowTips(controller.ItemID, string.Empty);
    }

    private void ClickSingleSweepBtnHandler(GameObject obj)
    {
        Sweep(1);
    }

    private void ClickBatchSweepBtnHandler(GameObject obj)
    {
        // The batch sweep asks for every remaining attempt. At 0 attempts, Sweep still blocks it
        // with its attempt check.
        Sweep(GetCurCampaignLevelInfo().RemainTimers);
    }

    /// <summary>
    /// Runs its checks in a fixed order, and the first one that fails shows its message and stops:
    /// player level against GetMopUpLimitLevel, remaining attempts, energy for count runs, VIP
    /// level (only when count is above 1), then sweep cards through JudgeSweepCard.
    /// </summary>
    private void Sweep(int count)
    {
        God.AudioManager.PlayAudio(GodAudioName.COMMON_CLICK, false);
        int vipLevelLimit = GetCurCampaignLevelInfo().GetVipMopLevel();
        int levelLimit = GetCurCampaignLevelInfo().GetMopUpLimitLevel();

        int playerLevel = DomainUtil.Player.Level;
        int playerVipLevel = DomainUtil.Player.VipLevel;

        if (playerLevel >= levelLimit)
        {

            if (GetCurCampaignLevelInfo().RemainTimers > 0)
            {
                // Count must be stored before the energy and card checks, because IsSatisfyEnergy,
                // JudgeSweepCard and mopUpSureBtnHandler all read it rather than the parameter.
                Count = count;

                if (IsSatisfyEnergy())
                {

                    // A single sweep skips the VIP requirement; only runs longer than one need
                    // playerVipLevel at or above GetVipMopLevel.
                    if (count > 1)
                    {

                        if (playerVipLevel >= vipLevelLimit)
                        {
                            JudgeSweepCard();

                        }
                        else
                        {
                            MainEventsEx.GetMainEvents(God.Context).onRequestTipBoxOpen.Trigger(this, TipBoxArgs.Create(string.Format("VIP{0}级开放多次扫荡", vipLevelLimit), 1.5f));
                            return;
                        }

                    }
                    else
                    {
                        JudgeSweepCard();
                    }


                }
                else
                {
                    // Low energy opens the energy purchase box and also shows a short tip.
                    ConfirmBoxManager.GetInstance().OpenConfirmBox(ConfirmBoxType.BUY_RES_BOX, ResourcesType.ENERGY);
                    MainEventsEx.GetMainEvents(God.Context).onRequestTipBoxOpen.Trigger(this, TipBoxArgs.Create("体力不足", 1.5f));
                }
            }
            else
            {
                MainEventsEx.GetMainEvents(God.Context).onRequestTipBoxOpen.Trigger(this, TipBoxArgs.Create("挑战次数不足", 1.5f));
            }

        }
        else
        {
            string tip = string.Format("{0}级开放", levelLimit);
            MainEventsEx.GetMainEvents(God.Context).onRequestTipBoxOpen.Trigger(this, TipBoxArgs.Create(tip, 1.5f));
        }
    }

    /// <summary>
    /// Compares the energy needed for the whole run with current energy. For example, a cost of 6
    /// with Count 5 needs 30, so 29 energy fails and 30 passes.
    /// </summary>
    private bool IsSatisfyEnergy()
    {
        return GetCurCampaignLevelInfo().GetChallangeCostNum() * Count <= GetEnergyNum();
    }

    /// <summary>
    /// With enough sweep cards the mop-up is sent at once. Otherwise a confirmation priced in
    /// diamonds is shown, and the same request is sent only after the player accepts.
    /// </summary>
    private void JudgeSweepCard()
    {
        if (GetSweepCardNum() >= Count)
        {
            mopUpSureBtnHandler();
        }
        else
        {
            // The diamond amount is Count times the model's MopUpCostDiamondNum. For example,
            // Count 5 at 10 each shows 50, however many cards the player holds.
            string tip = string.Format("扫荡券不足，将使用{0}钻石替代", Count * Model.MopUpCostDiamondNum);
            OpenConfirmBoxCallback(tip, mopUpSureBtnHandler);
        }
    }

    private void OpenConfirmBoxCallback(string tip, Action action)
    {
        ConfirmBoxManager.GetInstance().OpenConfirmBox(ConfirmBoxType.DEFAULT_BOX, tip, action);
    }

    /// <summary>
    /// Records the swept level on CampaignOwner before the request, because MopUpCallback and
    /// RefreshMopUpCount read the level back from CurrSweepItemID rather than from Model.
    /// </summary>
    private void mopUpSureBtnHandler()
    {
        CampaignOwner owner = DomainUtil.CampaignOwner;
        owner.CurrSweepItemID = Model.ItemID;
        God.GetService<CampaignService>().MopUp(Model.ItemID, Count, MopUpCallback);
    }

    /// <summary>
    /// Number of runs for the sweep in progress; it is written only in Sweep and read by the
    /// energy, card and mop-up steps.
    /// </summary>
    private int Count
    {
        get;
        set;
    }

    /// <summary>
    /// On success the counts are refreshed, the sweep sound plays, and the result view opens for
    /// the level recorded in CurrSweepItemID. A failed response does nothing here.
    /// </summary>
    private void MopUpCallback(GodResponse response)
    {
        if (response.Succeed)
        {
            RefreshMopUpCount();
            God.AudioManager.PlayAudio(GodAudioName.COMMON_SWEEP, false);
            God.ViewManager.OpenView(ViewKeys.CAMPAIGN_MOP_UP_VIEW, GetCurrSweepItemID());
        }
    }

    /// <summary>
    /// Updates only the attempt label, the add button and the sweep-card count, not the whole
    /// panel, for the level in CurrSweepItemID. The card label is updated even when that level has
    /// no info.
    /// </summary>
    private void RefreshMopUpCount()
    {
        CampaignLevelsModel model = DomainUtil.GetModel<CampaignLevelsModel>(GetCurrSweepItemID());
        CampaignLevelInfo campaignLevelInfo = this.Owner.GetCampaignLevelInfo(model);
        if (campaignLevelInfo != null)
        {
            int totalTimes = campaignLevelInfo.GetTotalTimes();
            int remainTimes = campaignLevelInfo.RemainTimers;

            if (CampaignType == CampaignType.ELITE)
            {
                GodUnityUtil.SetLabelText(remainTimesLabel, "挑战次数：" + remainTimes + "/" + totalTimes, GodColor.YELLOW, UILabel.Effect.Shadow);
            }
            else
            {
                GodUnityUtil.SetLabelText(remainTimesLabel, string.Empty, UILabel.Effect.Shadow);
            }

            addBtn.SetActive(remainTimes <= 0);

        }
        GodUnityUtil.SetLabelText(sweepCostLabel, "x" + GetSweepCardNum(), GodColor.WHITE, UILabel.Effect.Shadow);
    }

    /// <summary>
    /// The challenge button needs at least one remaining attempt and energy for one run. It then
    /// opens the formation screen with this level's ItemID and a fixed formationID.
    /// </summary>
    private void ClickChangeBtnHandler(GameObject obj)
    {
        God.AudioManager.PlayAudio(GodAudioName.COMMON_CLICK, false);
        if (GetCurCampaignLevelInfo().RemainTimers > 0)
        {
            if (GetCurCampaignLevelInfo().GetChallangeCostNum() <= GetEnergyNum())
            {
                Attr attr = new Attr();
                attr.Set("CampaingnLevelID", Model.ItemID);
                attr.Set("formationID", 1022000100);

                DomainUtil.FormationOwner.OpenFormation(attr);
            }
            else
            {
                ConfirmBoxManager.GetInstance().OpenConfirmBox(ConfirmBoxType.BUY_RES_BOX, ResourcesType.ENERGY);
                MainEventsEx.GetMainEvents(God.Context).onRequestTipBoxOpen.Trigger(this, TipBoxArgs.Create("体力不足", 1.5f));
                return;
            }
        }
        else
        {
            MainEventsEx.GetMainEvents(God.Context).onRequestTipBoxOpen.Trigger(this, TipBoxArgs.Create("挑战次数不足", 1.5f));
        }
    }

    /// <summary>
    /// Closes the challenge view and clears the owner's IsSelectShowSign flag.
    /// </summary>
    private void ClickCloseBtnHandler(GameObject obj)
    {
        God.AudioManager.PlayAudio(GodAudioName.COMMON_CLOSEUI, false);
        God.ViewManager.CloseView(ViewKeys.CHALLENGE_VIEW);
        Owner.IsSelectShowSign = false;
    }

    private CampaignType CampaignType
    {
        get
        {
            return Model.GetCampaignType();
        }
    }

    /// <summary>
    /// Assigning a model only marks the panel dirty, and Update rebuilds it on the next frame.
    /// </summary>
    public CampaignLevelsModel Model
    {
        get
        {
            return model;
        }

        set
        {
            model = value;
            isChanged = true;
        }
    }

    /// <summary>
    /// Returns null when no Model is set. Update checks for null; most click handlers dereference
    /// the result directly.
    /// </summary>
    private CampaignLevelInfo GetCurCampaignLevelInfo()
    {
        if (Model != null)
        {
            return Owner.GetCampaignLevelInfo(Model);
        }
        return null;
    }

    private int GetCurrSweepItemID()
    {
        return Owner.CurrSweepItemID;
    }

    private CampaignType GetCurCampaignType()
    {
        return Owner.CampaignParam.CurrCampaignType;
    }

    private CampaignOwner Owner { get { return DomainUtil.CampaignOwner; } }

    /// <summary>
    /// Reads the count from the first sweep-card stack returned and returns 0 when the player has
    /// none.
    /// </summary>
    private int GetSweepCardNum()
    {
        List<Goods> goodsModels = DomainUtil.GoodsOwner.GetGoodsListByGoodsType(GoodsType.SWEEP_CARD);

        if (goodsModels.Count > 0)
        {
            return goodsModels[0].Number;
        }
        return 0;
    }

    private int GetEnergyNum()
    {
        return DomainUtil.ResourceOwner.GetResourceNum(ResourcesType.ENERGY);
    }

}
