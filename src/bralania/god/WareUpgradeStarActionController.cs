/*
 * Runs the star-upgrade view for one equipped ware. It shows the ware's star level, its first two
 * ability values and a star-experience bar, lists upgrade materials, and sends an upgrade request
 * paid with either the selected materials or diamonds. Assigning Info only raises isChanged, and
 * the next Update rebuilds every widget from Info.FighterWare. Material picks live in the shared
 * WareMaterialStore. When the store reports a change, OnChangedGoodsHandler recomputes the preview
 * bar, the coin cost and the stars gained. After a successful request, SetAddLabel shows the
 * ability gains and a one-second fiber clears them; a ware-update event replaces Info, which
 * triggers a fresh rebuild.
 */
using bralania.core;
using bralania.god.basal;
using bralania.god.common;
using bralania.god.fighter;
using bralania.god.main;
using bralania.god.package;
using bralania.god.server;
using bralania.god.ware;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

namespace bralania.god
{
    class WareUpgradeStarActionController : MonoBehaviour
    {
        public GameObject starLvLabel;
        public GameObject expLabel;
        public GameObject descLabel;
        public GameObject attributeLabel1;
        public GameObject attributeLabel2;
        public GameObject addLabel1;
        public GameObject addLabel2;
        public GameObject expValue;
        public GameObject coinCostLabel;
        public GameObject diamondCostLabel;
        public GameObject addExpNumLabel;
        public GameObject closeBtn;
        public GameObject wareIcon;
        public GameObject progressBar1;
        public GameObject progressBar2;
        public GameObject grid;
        public GameObject iconItem;
        public GameObject scorllView;
        public GameObject upgradeStarBtn;
        public GameObject autoSelectBtn;
        public GameObject diamondUpgradeBtn;
        public GameObject coinCostCon;
        public GameObject diamondCostCon;

        /// <summary>
        /// Pooled material icons, index-aligned with the list from GetUpgradeStarMaterial; both
        /// selection passes read icon i as material i.
        /// </summary>
        private List<GameObject> itemList;
        private WareBatchSelectInfo info;
        /// <summary>
        /// Id of the pending fiber that clears the gain labels; zero until the first one is
        /// started.
        /// </summary>
        private uint coroutineID;
        /// <summary>
        /// currExp, maxExp and currStarLevel are filled together by GetUpdateStarPreviewExpInfo and
        /// describe the previewed level, not the ware's real one.
        /// </summary>
        private long currExp;
        private long maxExp;
        private int currStarLevel;
        /// <summary>
        /// Set by the Info setter and consumed by Update, so several assignments within one frame
        /// cause a single rebuild.
        /// </summary>
        private bool isChanged = false;

        private UIScrollView uiScrollView;
        private WareIconController wareIconController;
        private UISlider progressBar1UIS;
        private UISlider progressBar2UIS;
        private UIGrid uiGrid;
        /// <summary>
        /// Kept per ware by the first auto-select pass; only the surplus above this count is picked
        /// there.
        /// </summary>
        private int selectMaterialNum;
        /// <summary>
        /// enableVipLv decides whether the diamond button is shown, while canUseVipLv decides
        /// whether pressing it does anything; both are read once in Start.
        /// </summary>
        private int enableVipLv;
        private int canUseVipLv;

        /// <summary>
        /// Snapshot of FighterWare.Ware taken at the last rebuild; SetAddLabel compares a freshly
        /// looked-up ware against it.
        /// </summary>
        private Ware Ware
        {
            get;
            set;
        }

        /// <summary>
        /// Cancels the pending label-clearing fiber so that a newer result is not wiped early by an
        /// older timer.
        /// </summary>
        private void StopCoroutine()
        {
            if (coroutineID > 0)
            {
                God.StopFiber(coroutineID);
            }
        }

        /// <summary>
        /// After one second, blanks the gain labels and, if the current FighterWare is now at max
        /// star level, switches the view to its max state.
        /// </summary>
        private IEnumerator DelayUpdate(FighterWare fighterWare)
        {
            yield return new WaitForSeconds(1f);
            ResetAddLabel();
            if(this.FighterWare.Ware.IsMaxStarLevel())
            {
                this.SetLimit();
            }
        }

        private void ResetAddLabel()
        {
            GodUnityUtil.SetLabelText(addLabel1, string.Empty, UILabel.Effect.Shadow);
            GodUnityUtil.SetLabelText(addLabel2, string.Empty, UILabel.Effect.Shadow);
        }


        /// <summary>
        /// Returns the view to an empty selection before a rebuild: the coin cost becomes zero, the
        /// store drops all picks, and the preview and ability labels are blanked.
        /// </summary>
        private void ResetAll()
        {
            this.CostNum = 0;
            this.GetStore().ClearAllGoods();
            GodUnityUtil.SetLabelText(addExpNumLabel, string.Empty, UILabel.Effect.Shadow);
            ResetAddLabel();
            GodUnityUtil.SetLabelText(attributeLabel1, string.Empty, UILabel.Effect.Shadow);
            GodUnityUtil.SetLabelText(attributeLabel2, string.Empty, UILabel.Effect.Shadow);
        }

        /// <summary>
        /// ResetAll runs before SetGoodsItemList so the rebuilt icons do not show picks left over
        /// from the previous ware. SetCostLabel runs after CostNum is zeroed, so it draws a white
        /// 0.
        /// </summary>
        void Update()
        {
            if (isChanged)
            {
                isChanged = false;
                this.ResetAll();
                this.uiScrollView.ResetPosition();
                this.Ware = this.FighterWare.Ware;
                this.wareIconController.FighterWare = this.FighterWare;
                this.SetAblitys();
                this.SetGoodsItemList(this.FighterWare.GetUpgradeStarMaterial());
                this.SetCostLabel();
                if (this.Ware.IsMaxStarLevel())
                {
                    this.SetLimit();
                    // At max level the preview bar is emptied and the current bar is drawn full.
                    this.progressBar2UIS.value = 0;
                    this.progressBar1UIS.value = 1;
                }
                else
                {
                    ResetAddLabel();
                    // The float cast keeps the division from truncating; for example, StarExp 30
                    // of MaxStarExp 120 gives 0.25 rather than 0.
                    float progress = (float)this.FighterWare.Ware.StarExp / this.FighterWare.Ware.MaxStarExp;
                    this.progressBar2UIS.value = 0;
                    this.progressBar1UIS.value = progress;
                    GodUnityUtil.SetLabelText(this.expValue, string.Concat(this.FighterWare.Ware.StarExp, "/", this.FighterWare.Ware.MaxStarExp), GodColor.WHITE, UILabel.Effect.Shadow);
                }
                // At or above enableVipLv, the diamond button and its cost are shown and the
                // buttons sit in three rows. Below it, the diamond parts are hidden and the two
                // remaining buttons use a two-row layout.
                int vipLv = DomainUtil.Player.VipLevel;
                this.diamondUpgradeBtn.SetActive(vipLv >= this.enableVipLv);
                this.diamondCostCon.SetActive(vipLv >= this.enableVipLv);
                if (vipLv >= this.enableVipLv)
                {
                    this.autoSelectBtn.transform.localPosition = new Vector3(283f, 88f, 0f);
                    this.upgradeStarBtn.transform.localPosition = new Vector3(283f, -26f, 0f);
                    this.diamondUpgradeBtn.transform.localPosition = new Vector3(283f, -157f, 0f);
                    this.coinCostCon.transform.localPosition = new Vector3(284f, -80f, 0f);
                    this.diamondCostCon.transform.localPosition = new Vector3(284f, -212f, 0f);
                }
                else
                {
                    this.autoSelectBtn.transform.localPosition = new Vector3(283f, 31f, 0f);
                    this.upgradeStarBtn.transform.localPosition = new Vector3(283f, -107f, 0f);
                    this.coinCostCon.transform.localPosition = new Vector3(284f, -163f, 0f);
                }
                // The diamond cost is written even when its container is hidden, so it is already
                // correct if the VIP level is reached.
                GodUnityUtil.SetLabelText(this.diamondCostLabel, this.DiamondCost.ToString(), GodColor.WHITE, UILabel.Effect.Shadow);
            }
        }

        void Start()
        {

            GodUnityUtil.SetLabelText(expLabel, "经验:", GodColor.PALE_BLUE, UILabel.Effect.Shadow);
            GodUnityUtil.SetLabelText(descLabel, "点击选中材料，材料数量较多时，点击会出现批量选择框", GodColor.WHITE, UILabel.Effect.Shadow);
            // Components are cached here once; every handler and Update relies on these
            // references.
            this.uiScrollView = this.scorllView.GetComponent<UIScrollView>();
            this.wareIconController = this.wareIcon.GetComponent<WareIconController>();
            this.progressBar1UIS = this.progressBar1.GetComponent<UISlider>();
            this.progressBar2UIS = this.progressBar2.GetComponent<UISlider>();
            this.uiGrid = this.grid.GetComponent<UIGrid>();
            this.enableVipLv = God.GetPValue().GetInt("WARE_DIAMOND_VIP_ENABLE", 0);
            this.canUseVipLv = God.GetPValue().GetInt("WARE_DIAMOND_VIP_USE", 0);
            this.selectMaterialNum = God.GetPValue().GetInt("WARE_SELECT_MATERIAL_MIN_NUM", 0);
        }

        /// <summary>
        /// Button handlers are assigned rather than added, so enabling the view repeatedly does not
        /// stack them. Event handlers are added here and removed in OnDisable, so the view reacts
        /// only while it is active.
        /// </summary>
        private void OnEnable()
        {
            UIEventListener.Get(this.upgradeStarBtn).onClick = OnClickUpgradeStarBtnHandler;
            UIEventListener.Get(this.autoSelectBtn).onClick = OnAutoSelectBtnHandler;
            UIEventListener.Get(this.diamondUpgradeBtn).onClick = OnDiamondUpgradeBtnHandler;
            UIEventListener.Get(this.closeBtn).onClick = OnClickCloseBtnHandler;
            WareEventsEX.GetWareEvents(God.Context).onChangedGoodsExp.Add(OnChangedGoodsHandler);
            MainEventsEx.GetMainEvents(God.Context).onResourceChanged.Add(OnResourceChangedHandler);
            WareEventsEX.GetWareEvents(God.Context).onUpdate.Add(OnUpdateHandler);
        }

        /// <summary>
        /// Above canUseVipLv, a confirm box opens only when there is a diamond cost to pay; a zero
        /// cost does nothing. Below that level, the player sees a tip naming the required VIP
        /// level.
        /// </summary>
        private void OnDiamondUpgradeBtnHandler(GameObject obj)
        {
            PlayUIEff(GodAudioName.COMMON_CLICK);
            int vipLv = DomainUtil.Player.VipLevel;
            if (vipLv >= this.canUseVipLv)
            {
                if (this.DiamondCost > 0)
                {
                    string tip = string.Format("是否花费{0}钻石进行升星？", this.DiamondCost);
                    Action sure = SureUpgradeStarByDiamond;
                    ConfirmBoxManager.GetInstance().OpenConfirmBox(ConfirmBoxType.DEFAULT_BOX, tip, sure);
                }
            }
            else
            {
                StringBuilder tipBuilder = new StringBuilder();
                tipBuilder.Append("VIP");
                tipBuilder.Append(canUseVipLv);
                tipBuilder.Append("可使用钻石升星");
                this.ShowTip(tipBuilder.ToString());
            }
        }

        private void SureUpgradeStarByDiamond()
        {
            // Shares SuccessCallback with the material upgrade, so both paths show the gains the
            // same way.
            God.GetService<WareService>().UpgradeStarByDiamond(this.FighterWare.Ware.FighterID, this.FighterWare.Ware.ID, SuccessCallback);
        }

        private void OnDisable()
        {
            WareEventsEX.GetWareEvents(God.Context).onChangedGoodsExp.Remove(OnChangedGoodsHandler);
            MainEventsEx.GetMainEvents(God.Context).onResourceChanged.Remove(OnResourceChangedHandler);
            WareEventsEX.GetWareEvents(God.Context).onUpdate.Remove(OnUpdateHandler);
        }

        private void OnClickCloseBtnHandler(GameObject obj)
        {
            PlayUIEff(GodAudioName.COMMON_CLICK);
            God.ViewManager.CloseView(ViewKeys.WARE_UPGRADE_STAR_VIEW);
        }

        /// <summary>
        /// Looks the ware up again by fighter ID and item ID, then writes Info back through its
        /// setter. This sets isChanged, so the next Update rebuilds from the refreshed data.
        /// </summary>
        private void OnUpdateHandler(EventInfo<System.EventArgs, object> info)
        {
            long fighterId = this.FighterWare.Ware.FighterID;
            int itemId = this.FighterWare.Ware.ItemID;
            FighterWare fighterWare = this.GetFighterOwner().GetFighter(fighterId).GetWareByItemID(itemId);
            WareBatchSelectInfo wareBatchSelectInfo = this.Info;
            wareBatchSelectInfo.FighterWare = fighterWare;
            this.Info = wareBatchSelectInfo;
        }

        /// <summary>
        /// The coin colour depends on the player's current coins, so it is redrawn whenever
        /// resources change.
        /// </summary>
        private void OnResourceChangedHandler(EventInfo<ResourceChangedArgs, object> info)
        {
            this.SetCostLabel();
        }

        /// <summary>
        /// Auto-select makes two passes over the material list. The first uses chips, plus the
        /// surplus of each ware above selectMaterialNum. The second tops up with the wares left
        /// only if the bar is still short of MaxStarExp.
        /// </summary>
        private void OnAutoSelectBtnHandler(GameObject obj)
        {
            PlayUIEff(GodAudioName.COMMON_CLICK);
            List<Goods> sourceGoodsList = this.FighterWare.GetUpgradeStarMaterial();
            // Every icon is cleared before the store, so icon state and store picks start empty
            // together, even when the ware is already at max level.
            for (int i = 0; i < sourceGoodsList.Count; i++)
            {
                this.itemList[i].GetComponent<MaterialIconController>().Reset();
            }
            this.GetStore().ClearAllGoods();
            if(this.Ware.IsMaxStarLevel())
            {
                this.ShowTip("该神器已达最高星级");
                return;
            }
            if (sourceGoodsList.Count > 0)
            {
                // The returned total includes the ware's current StarExp. If the chips and surplus
                // wares already reach MaxStarExp, the second pass is skipped.
                long nowExp = this.FirstSelectMaterial(sourceGoodsList);
                if (nowExp < this.FighterWare.Ware.MaxStarExp)
                {
                    this.AgainSelectMaterial(sourceGoodsList, nowExp);
                }
                // Refreshes the preview, cost and star labels once, after both passes have made
                // their picks.
                this.OnChangedGoodsHandler();
            }
            else
            {
                ShowTip("当前没有升星材料");
            }
        }

        /// <summary>
        /// Fills the remaining gap, MaxStarExp minus nowExp, using only WARE goods, and starts
        /// after the units the first pass already took. Example: gap 30, a ware with 4 units, 1
        /// already picked, 20 exp each. At j=2 it adds 20 (select 2); at j=3 it adds 40 (select 3);
        /// at j=4 it stops because 40 ≥ 30. The last unit may overshoot the gap.
        /// </summary>
        private void AgainSelectMaterial(List<Goods> list, long nowExp)
        {
            long maxStarExp = this.FighterWare.Ware.MaxStarExp - nowExp;
            long currTotalUpdateExp = 0;
            for (int i = 0; i < list.Count; i++)
            {
                // Stops visiting materials once the gap is covered.
                if (currTotalUpdateExp >= maxStarExp)
                {
                    break;
                }
                MaterialIconController iconController = this.itemList[i].GetComponent<MaterialIconController>();
                Goods goods = iconController.Info.Goods;
                int num = goods.Number;
                long tempUpdateExp = 0;
                int selectNum = 0;
                if (goods.GetModel().GetGoodsType() == GoodsType.WARE)
                {
                    // Units picked earlier for this item are counted, so the loop continues from
                    // there instead of picking them again.
                    int picked = this.GetStore().HasMaterial(goods.ItemID) ? this.GetStore().GetMaterialNum(goods.ItemID) : 0;
                    for (int j = picked + 1; j <= num; j++)
                    {
                        if (tempUpdateExp >= maxStarExp - currTotalUpdateExp)
                        {
                            break;
                        }
                        // This is the total for the units added in this pass, not the increment,
                        // so it overwrites rather than adds; j counts on from the first pass.
                        tempUpdateExp = (j - picked) * goods.GetWareStarExp();
                        selectNum = j;
                    }
                    currTotalUpdateExp += tempUpdateExp;
                }
                // selectNum stays zero for non-ware goods, and for wares with nothing left to add,
                // so those icons are not touched.
                if (selectNum > 0)
                {
                    iconController.AutoSelectGoods(selectNum);
                }
            }
        }

        /// <summary>
        /// Starting from the ware's current StarExp, takes chips of any count and, for other goods,
        /// only the units above selectMaterialNum. Each loop stops after the unit that reaches the
        /// limit. Example: MaxStarExp 100, StarExp 60, chips worth 15 each. It takes 15, 30, then
        /// 45 and stops, so 3 chips are picked and the method returns 105.
        /// </summary>
        private long FirstSelectMaterial(List<Goods> list)
        {
            long currTotleStarExp = this.FighterWare.Ware.StarExp;
            for (int i = 0; i < list.Count; i++)
            {
                if (currTotleStarExp >= this.FighterWare.Ware.MaxStarExp)
                {
                    break;
                }
                MaterialIconController iconController = this.itemList[i].GetComponent<MaterialIconController>();
                Goods goods = iconController.Info.Goods;
                int num = goods.Number;
                long tempExp = 0;
                // Recomputed per material, so each item only has to fill what earlier items left.
                long progressBarLimit = this.FighterWare.Ware.MaxStarExp - currTotleStarExp;
                int selectNum = 0;
                if (goods.GetModel().GetGoodsType() == GoodsType.WARE_CHIP)
                {
                    for (int j = 1; j <= num; j++)
                    {
                        if (tempExp >= progressBarLimit)
                        {
                            break;
                        }
                        tempExp = j * goods.GetWareStarExp();
                        selectNum = j;
                    }
                    currTotleStarExp += tempExp;
                }
                else if (num > this.selectMaterialNum)
                {
                    for (int j = 1; j <= num - selectMaterialNum; j++)
                    {
                        if (tempExp >= progressBarLimit)
                        {
                            break;
                        }
                        tempExp = j * goods.GetWareStarExp();
                        selectNum = j;
                    }
                    currTotleStarExp += tempExp;
                }
                if (selectNum > 0)
                {
                    iconController.AutoSelectGoods(selectNum);
                }
            }
            return currTotleStarExp;
        }

        /// <summary>
        /// Refuses at max level or with an empty selection. If the selection holds a high-grade
        /// material, the request waits for confirmation.
        /// </summary>
        private void OnClickUpgradeStarBtnHandler(GameObject obj)
        {
            PlayUIEff(GodAudioName.COMMON_CLICK);
            if(this.FighterWare.Ware.IsMaxStarLevel())
            {
                this.ShowTip("该神器已达最高星级");
                return;
            }
            var goodses = this.GetStore().GetCostGoodsListDTO().goodsList;
            if (goodses.Count > 0)
            {
                if (this.GetStore().HasHighUpgradeStarMatrial())
                {
                    string tip = "当前选中的材料中含有高品质神器，是否仍要消耗？";
                    Action sure = SureUpgradeStarHandler;
                    ConfirmBoxManager.GetInstance().OpenConfirmBox(ConfirmBoxType.DEFAULT_BOX, tip, sure);
                    return;
                }
                this.SureUpgradeStarHandler();
            }
            else
            {
                ShowTip("请选择升星材料");
            }
        }

        private void SureUpgradeStarHandler()
        {
            // Sends the store's cost list as it stands at confirmation time, together with the
            // ware's fighter ID and ware ID.
            God.GetService<WareService>().UpgradeStar(this.FighterWare.Ware.FighterID, this.FighterWare.Ware.ID, this.GetStore().GetCostGoodsListDTO(), this.SuccessCallback);
        }

        private void PlayUIEff(string name)
        {
            God.AudioManager.PlayAudio(name, false);
        }

        private void ShowTip(string tip)
        {
            MainEventsEx.GetMainEvents(God.Context).onRequestTipBoxOpen.Trigger(this, TipBoxArgs.Create(tip, 1.5f));
        }

        /// <summary>
        /// A failed response changes nothing. On success, the gains are computed against the old
        /// Ware snapshot, and then the store selection is cleared.
        /// </summary>
        private void SuccessCallback(GodResponse response)
        {
            if (response.Succeed)
            {
                long fighterId = this.FighterWare.Ware.FighterID;
                int itemId = this.FighterWare.Ware.ItemID;
                FighterWare fighterWare = this.GetFighterOwner().GetFighter(fighterId).GetWareByItemID(itemId);
                this.SetAddLabel(fighterWare);
                this.GetStore().ClearAllGoods();
                this.wareIconController.ShowEffect();
                this.PlayUIEff(GodAudioName.COMMON_EVOLVE);
            }
        }

        /// <summary>
        /// Priced on the experience still missing from the current bar, cast to int, and read from
        /// the Ware snapshot. Example: MaxStarExp 120 and StarExp 30 price 90 missing points.
        /// </summary>
        private long DiamondCost
        {
            get
            {
                return this.FighterWare.WareModel.GetUpgradeStarDiamondCost((int)(this.Ware.MaxStarExp - this.Ware.StarExp));
            }
        }

        private FighterWare FighterWare
        {
            get
            {
                return this.Info.FighterWare;
            }
        }

        /// <summary>
        /// Every assignment, including one with the same value, flags a full rebuild for the next
        /// Update.
        /// </summary>
        public WareBatchSelectInfo Info
        {
            get
            {
                return this.info;
            }
            set
            {
                this.info = value;
                this.isChanged = true;
            }
        }

        /// <summary>
        /// Reuses pooled icon objects, then hands each icon its own info with enchanting off.
        /// Colliders are re-enabled because SetLimit turns them off at max level.
        /// </summary>
        private void SetGoodsItemList(List<Goods> list)
        {
            this.itemList = GodUnityUtil.GetShowGameObjectList(this.iconItem, list.Count, this.itemList, this.grid, false);
            this.uiGrid.Reposition();
            for (int i = 0; i < list.Count; i++)
            {
                MaterialIconController materialIconController = this.itemList[i].GetComponent<MaterialIconController>();
                WareBatchSelectInfo wareBatchSelectInfo = new WareBatchSelectInfo();
                wareBatchSelectInfo.Goods = list[i];
                wareBatchSelectInfo.FighterWare = this.Info.FighterWare;
                wareBatchSelectInfo.IsEnchanting = false;
                materialIconController.Info = wareBatchSelectInfo;
                this.itemList[i].GetComponent<BoxCollider>().enabled = true;
            }
        }

        /// <summary>
        /// Only the first two abilities have labels; later ones are formatted but not shown. With
        /// fewer than two abilities, the spare label keeps the blank that ResetAll left.
        /// </summary>
        private void SetAblitys()
        {
            StringBuilder starBuilder = new StringBuilder();
            starBuilder.Append(GodUnityUtil.GetAndSetColorStr("星级:", GodColor.WHITE));
            starBuilder.Append(GodUnityUtil.GetAndSetColorStr(this.FighterWare.Ware.Star.ToString(), GodColor.YELLOW));
            GodUnityUtil.SetLabelText(this.starLvLabel, starBuilder.ToString(), UILabel.Effect.Shadow);
            List<FightAbility> fightAbilityList = this.FighterWare.Ware.GetAbilitysList();
            int abilityCount = fightAbilityList.Count;
            for (int i = 0; i < abilityCount; i++)
            {
                StringBuilder tempStringBuilder = new StringBuilder();
                tempStringBuilder.Append(GodUnityUtil.GetAndSetColorStr(FightAbilitys.GetDesc(fightAbilityList[i]) + ":", GodColor.WHITE));
                tempStringBuilder.Append(GodUnityUtil.GetAndSetColorStr(this.FighterWare.Ware.GetAbilityValue(fightAbilityList[i]).ToString(), GodColor.YELLOW));
                switch (i)
                {
                    case 0:
                        GodUnityUtil.SetLabelText(this.attributeLabel1, tempStringBuilder.ToString(), UILabel.Effect.Shadow);
                        break;
                    case 1:
                        GodUnityUtil.SetLabelText(this.attributeLabel2, tempStringBuilder.ToString(), UILabel.Effect.Shadow);
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Each label shows the positive difference between the fresh ware and the Ware snapshot.
        /// For example, 120 against 100 gives "+20"; no gain or a drop gives an empty label.
        /// </summary>
        private void SetAddLabel(FighterWare fighterWare)
        {
            List<FightAbility> fightAbilityList = fighterWare.Ware.GetAbilitysList();
            int abilityCount = fightAbilityList.Count;
            for (int i = 0; i < abilityCount; i++)
            {
                StringBuilder tempStringBuilder = new StringBuilder();
                int temp = fighterWare.Ware.GetAbilityValue(fightAbilityList[i]) - this.Ware.GetAbilityValue(fightAbilityList[i]);
                if (temp > 0)
                {
                    tempStringBuilder.Append("+");
                    tempStringBuilder.Append(temp);
                    tempStringBuilder.Append("\n");
                }
                switch (i)
                {
                    case 0:
                        GodUnityUtil.SetLabelText(this.addLabel1, tempStringBuilder.ToString(), GodColor.GREEN, UILabel.Effect.Shadow);
                        break;
                    case 1:
                        GodUnityUtil.SetLabelText(this.addLabel2, tempStringBuilder.ToString(), GodColor.GREEN, UILabel.Effect.Shadow);
                        break;
                    default:
                        break;
                }
            }
            // Restarts the one-second fiber so the gains stay visible for a full second after the
            // latest upgrade.
            this.StopCoroutine();
            this.coroutineID = God.RunFiber(this.DelayUpdate(fighterWare), 0f);
        }

        /// <summary>
        /// Marks the star label as full, replaces the experience and coin texts, and disables every
        /// icon collider so no more materials can be selected.
        /// </summary>
        private void SetLimit()
        {
            StringBuilder starBuilder = new StringBuilder();
            starBuilder.Append(GodUnityUtil.GetAndSetColorStr("星级:", GodColor.WHITE));
            starBuilder.Append(GodUnityUtil.GetAndSetColorStr(this.FighterWare.Ware.Star.ToString(), GodColor.YELLOW));
            starBuilder.Append(GodUnityUtil.GetAndSetColorStr("(满级)", GodColor.GREEN));
            GodUnityUtil.SetLabelText(this.starLvLabel, starBuilder.ToString(), UILabel.Effect.Shadow);
            GodUnityUtil.SetLabelText(this.expValue, "经验已满", GodColor.WHITE, UILabel.Effect.Shadow);
            GodUnityUtil.SetLabelText(this.coinCostLabel, "-", GodColor.WHITE, UILabel.Effect.Shadow);
            for (int i = 0; i < this.itemList.Count; i++)
            {
                this.itemList[i].GetComponent<BoxCollider>().enabled = false;
            }
        }

        /// <summary>
        /// Zero is white. A cost at or above the player's coins is red, so a cost of 500 with 500
        /// coins is red. Anything below the player's coins is green.
        /// </summary>
        private void SetCostLabel()
        {
            StringBuilder tempStringBuilder = new StringBuilder();
            if (this.CostNum == 0)
            {
                tempStringBuilder.Append(GodUnityUtil.GetAndSetColorStr(this.CostNum.ToString(), GodColor.WHITE));
            }
            else if (this.CostNum >= this.GetResourceNum())
            {
                tempStringBuilder.Append(GodUnityUtil.GetAndSetColorStr(this.CostNum.ToString(), GodColor.RED));
            }
            else
            {
                tempStringBuilder.Append(GodUnityUtil.GetAndSetColorStr(this.CostNum.ToString(), GodColor.GREEN));
            }
            GodUnityUtil.SetLabelText(this.coinCostLabel, tempStringBuilder.ToString(), UILabel.Effect.Shadow);
        }

        private int GetResourceNum()
        {
            return God.GetDomain<ResourceOwner>().GetResourceByType(ResourcesType.COIN).Number;
        }

        /// <summary>
        /// The null default lets auto-select call this directly without an event.
        /// </summary>
        private void OnChangedGoodsHandler(EventInfo<System.EventArgs, object> info = null)
        {
            if (!this.FighterWare.Ware.IsMaxStarLevel())
            {
                int currCostGoodsTotalGetStarExp = this.GetStore().GetMaterialUpgradeStarExp();
                long currExp = this.FighterWare.Ware.StarExp;
                long toExp = this.GetStore().GetUpdateStarPreviewExp(currExp);
                // When the preview passes MaxStarExp, the current bar is emptied, since bar 2 then
                // shows progress within a higher level.
                if (toExp > FighterWare.Ware.MaxStarExp)
                {
                    this.progressBar1UIS.value = 0;
                }
                else
                {
                    this.progressBar1UIS.value = (float)currExp / this.FighterWare.Ware.MaxStarExp;
                }
                // Gets the level reached by the preview, and the experience and cap within that
                // level, from the store.
                this.GetStore().GetUpdateStarPreviewExpInfo(FighterWare, out this.currExp, out maxExp, out currStarLevel);
                // The full-experience tip appears only when the preview is at star level 5 or
                // above and its bar is full; otherwise bar 2 shows currExp over maxExp.
                if (this.IsMaxStarPreviewExp(currStarLevel) && this.currExp >= maxExp)
                {
                    this.ShowTip("经验已满");
                    GodUnityUtil.SetLabelText(this.expValue, string.Concat(this.currExp, "/", maxExp), GodColor.WHITE, UILabel.Effect.Shadow);
                    this.progressBar2UIS.value = 1;
                }
                else
                {
                    GodUnityUtil.SetLabelText(this.expValue, string.Concat(this.currExp, "/", maxExp), GodColor.WHITE, UILabel.Effect.Shadow);
                    this.progressBar2UIS.value = (float)this.currExp / maxExp;
                }
                // Coin cost is based on the total experience of the selected materials, including
                // any part beyond what the ware can absorb.
                this.CostNum = FighterWare.WareModel.GetUpgradeStarCost(currCostGoodsTotalGetStarExp);
                this.SetCostLabel();
                // Stars gained is the preview level minus the ware's current star, shown only when
                // positive.
                int addNum = currStarLevel - this.FighterWare.Ware.Star;
                if (addNum > 0)
                {
                    GodUnityUtil.SetLabelText(addExpNumLabel, "+" + addNum, GodColor.GREEN, UILabel.Effect.Shadow);
                }
                else
                {
                    GodUnityUtil.SetLabelText(addExpNumLabel, string.Empty, UILabel.Effect.Shadow);
                }

            }
            else
            {
                // At max star level, no preview is computed and only the cost value is zeroed.
                this.CostNum = 0;
            }
        }

        private WareMaterialStore GetStore()
        {
            return DomainUtil.WareMaterialStore;
        }

        /// <summary>
        /// Treats star level 5 and above as the top of the preview.
        /// </summary>
        private bool IsMaxStarPreviewExp(int starLevel)
        {
            return starLevel >= 5;
        }

        /// <summary>
        /// Coin cost of the current selection: zeroed by ResetAll and recomputed on each selection
        /// change.
        /// </summary>
        private long CostNum
        {
            get;
            set;
        }

        private FighterOwner GetFighterOwner()
        {
            return DomainUtil.FighterOwner;
        }

    }
}
