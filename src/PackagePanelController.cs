/*
 * Drives the backpack screen: five tab toggles pick which goods types are listed, a reusable icon
 * grid shows the goods, and clicking an icon opens the detail panel that matches its type. A sell
 * mode, switched by the sell and cancel buttons or by the onCancelSell event, filters the list to
 * sellable goods and sends icon clicks to the batch-sell view instead. The current selection is
 * kept in the PackagesGoods domain rather than on this component. Sell-side package events rewrite
 * counts in SellGoodsOwner and rebuild the grid, and all event subscriptions are added in OnEnable
 * and dropped in OnDisable.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using bralania.core;
using bralania.god.basal;
using bralania.god.common;
using bralania.god.main;
using bralania.god.package;

/// <summary>
/// 背包界面
/// </summary>
internal class PackagePanelController : MonoBehaviour
{
    public GameObject backBtn;                       // 返回按钮
    public GameObject sellBtn;                       // 出售按钮
    public GameObject cancelSellBtn;                 // 取消出售按钮
    public GameObject propBtn;                       // 道具页签
    public GameObject equipBtn;                      // 装备页签
    public GameObject chipBtn;                       // 碎片页签
    public GameObject soulBtn;                       // 魂石页签
    public GameObject wareBtn;                       // 法宝页签
    public GameObject goodsGrid;                     // 物品格子
    public GameObject iconItem;                      // 物品
    public GameObject propPanel;                     // 道具界面
    public GameObject equipPanel;                    // 装备界面
    public GameObject chipAndSoulPanel;              // 碎片和魂石界面
    public GameObject packageSellPanel;              // 出售界面
    public GameObject goodsScrollBar;                // 物品滚动条
    /// <summary>
    /// Goods types of the active tab. It is null until a tab handler selects a tab, and every list
    /// refresh is skipped while it is null.
    /// </summary>
    private List<GoodsType> goodsType;
    /// <summary>
    /// True while in sell mode; it changes the list source, the sellable filter, the icon markers
    /// and what an icon click opens.
    /// </summary>
    private bool isSell;
    /// <summary>
    /// Set to true only by the chip tab; it turns on sorting by composite weight and the composite
    /// tick markers.
    /// </summary>
    private bool isClickChip;
    /// <summary>
    /// ID of the pending SelectTab fiber; 0 means no fiber is tracked.
    /// </summary>
    private uint coroutineID;
    /// <summary>
    /// Last clicked tab, used only to decide whether the tab sound plays.
    /// </summary>
    private GameObject selectTabObj;
    private PropPanelController propController;
    private EquipPanelController equipController;
    private ChipAndSoulPanelController chipSoulController;
    private PackageSellPanelController packageSellController;
    private UIGrid goodsUIGrid;
    /// <summary>
    /// Icon instances reused across refreshes: GetShowGameObjectList receives the previous list and
    /// returns the one to use.
    /// </summary>
    private List<GameObject> itemList = new List<GameObject>();

    /// <summary>
    /// 初始化
    /// </summary>
    void Start()
    {
        propController = propPanel.GetComponent<PropPanelController>();
        equipController = equipPanel.GetComponent<EquipPanelController>();
        chipSoulController = chipAndSoulPanel.GetComponent<ChipAndSoulPanelController>();
        packageSellController = packageSellPanel.GetComponent<PackageSellPanelController>();
        goodsUIGrid = goodsGrid.GetComponent<UIGrid>();
    }

    void OnDisable()
    {
        // onCancelSell is added in OnEnable and removed here.
        PackageEventsEX.GetPackageEvents(God.Context).onCancelSell.Remove(OnClickCancelSell);
        PackageEventsEX.GetPackageEvents(God.Context).onBatchSellGoods.Remove(OnBatchSellGoodsChangedHanedler);
        PackageEventsEX.GetPackageEvents(God.Context).onRemoveSellGoods.Remove(OnRemoveSellGoodsHandler);
        PackageEventsEX.GetPackageEvents(God.Context).onGoodsChanged.Remove(OnChangedGoodsAlterHandler);
        PackageEventsEX.GetPackageEvents(God.Context).onIconAdd.Remove(OnIconAddHandler);
    }

    void OnEnable()
    {
        // Stops a SelectTab fiber that has not finished yet, so enabling again cannot queue a
        // second default selection.
        StopCoroutine();
        coroutineID = God.RunFiber(new Func<IEnumerator>(SelectTab), 0f);
        UIEventListener.Get(backBtn).onClick = OnClickBackBtnHandler;
        UIEventListener.Get(sellBtn).onClick = OnClickSellBtnHandler;
        UIEventListener.Get(cancelSellBtn).onClick = OnClickCancelSellBtnHandler;
        // All five tabs share one click handler that only handles the sound; the list itself is
        // switched by the public per-tab handlers.
        UIEventListener.Get(propBtn).onClick = OnClickTabHandler;
        UIEventListener.Get(equipBtn).onClick = OnClickTabHandler;
        UIEventListener.Get(chipBtn).onClick = OnClickTabHandler;
        UIEventListener.Get(soulBtn).onClick = OnClickTabHandler;
        UIEventListener.Get(wareBtn).onClick = OnClickTabHandler;
        PackageEventsEX.GetPackageEvents(God.Context).onBatchSellGoods.Add(OnBatchSellGoodsChangedHanedler);
        PackageEventsEX.GetPackageEvents(God.Context).onRemoveSellGoods.Add(OnRemoveSellGoodsHandler);
        PackageEventsEX.GetPackageEvents(God.Context).onGoodsChanged.Add(OnChangedGoodsAlterHandler);
        PackageEventsEX.GetPackageEvents(God.Context).onIconAdd.Add(OnIconAddHandler);
        PackageEventsEX.GetPackageEvents(God.Context).onCancelSell.Add(OnClickCancelSell);
    }

    /// <summary>
    /// 点击页签
    /// </summary>
    private void OnClickTabHandler(GameObject obj)
    {
        // The sound plays only when the clicked tab differs from the last one, so clicking the
        // active tab again is silent.
        if (selectTabObj != obj)
        {
            God.AudioManager.PlayAudio(GodAudioName.COMMON_TABLE, false);
        }
        selectTabObj = obj;
    }

    /// <summary>
    /// 默认选中道具页签
    /// </summary>
    private IEnumerator SelectTab()
    {
        // Waits one frame after enabling before setting the prop toggle.
        yield return null;
        GodUnityUtil.GetUIToggle(propBtn).value = true;
        selectTabObj = propBtn;
        // Passing null leaves sell mode, which also restores panel visibility from the toggles and
        // refreshes the list.
        OnClickCancelSell(null);
    }

    private void StopCoroutine()
    {
        if (coroutineID > 0u)
        {
            God.StopFiber(coroutineID);
            coroutineID = 0u;
        }
    }

    private void ResetGoodsScrollBar()
    {
        goodsScrollBar.GetComponent<UIScrollBar>().value = 0f;
    }

    /// <summary>
    /// 刷新物品列表
    /// </summary>
    private void UpdateData(List<Goods> goodsList)
    {
        // A null list leaves the grid and the selection unchanged.
        if (goodsList != null)
        {
            // In sell mode only goods whose model CanBeSold are shown; normal mode shows all goods.
            List<Goods> soldList = isSell ? CheckGoodsCanSold(goodsList) : goodsList;
            // Gets exactly as many icons as there are goods, reusing the earlier ones, then
            // repositions the grid before the icons are filled.
            itemList = GodUnityUtil.GetShowGameObjectList(iconItem, soldList.Count, itemList, goodsGrid, false);
            goodsUIGrid.Reposition();
            for (int i = 0; i < soldList.Count; i++)
            {
                UIEventListener.Get(itemList[i]).onClick = OnClickItemHandler;
                SetIcon(itemList[i], soldList[i]);
            }
            // In normal mode a non-empty list selects its first icon, which also opens that item's
            // detail panel; in sell mode, or when the list is empty, the selection is cleared to
            // 0.
            if (soldList.Count > 0 && !isSell)
            {
                SelectGoods(itemList[0]);
            }
            else
            {
                SelectItemID = 0;
            }
        }
    }

    /// <summary>
    /// Reads and writes the selection on the shared PackagesGoods domain, so the value persists
    /// beyond this component.
    /// </summary>
    private int SelectItemID
    {
        get { return GetPackagesGoods().SelectItemID; }
        set { GetPackagesGoods().SelectItemID = value; }
    }

    /// <summary>
    /// 点击物品
    /// </summary>
    private void OnClickItemHandler(GameObject obj)
    {
        int itemID = obj.GetComponent<PackageIconController>().ItemID;
        // The click sound plays only for a new item; clicking the selected item again still reruns
        // SelectGoods.
        if (SelectItemID != itemID)
        {
            God.AudioManager.PlayAudio(GodAudioName.COMMON_CLICK, false);
        }
        SelectGoods(obj);
    }

    /// <summary>
    /// 选中物品
    /// </summary>
    private void SelectGoods(GameObject obj)
    {
        // Clears the highlight on every icon first, so only the clicked icon stays marked.
        ResetNotSelectIcon();
        PackageIconController iconController = obj.GetComponent<PackageIconController>();
        int itemID = iconController.ItemID;
        SelectItemID = itemID;
        iconController.ShowSelect(true);
        if (!isSell)
        {
            // Hides every detail panel and clears the sell queue, then activates each panel whose
            // type check passes; an item that matches no check leaves all panels hidden.
            ResetPanel();
            packageSellController.ResetSellGoods();
            if (GetPackagesGoods().IsProp(itemID))
            {
                propController.IsChanged = true;
                propPanel.SetActive(true);
            }
            if (GetPackagesGoods().IsEquip(itemID) || GetPackagesGoods().IsWare(itemID))
            {
                equipController.IsChanged = true;
                equipPanel.SetActive(true);
            }
            if (GetPackagesGoods().IsChip(itemID) || GetPackagesGoods().IsSoul(itemID) || GetPackagesGoods().IsWareChip(itemID))
            {
                chipSoulController.IsChanged = true;
                chipAndSoulPanel.SetActive(true);
            }
        }
        else
        {
            // In sell mode a click opens the batch-sell view for the item just stored in
            // SelectItemID instead of a detail panel.
            God.ViewManager.OpenView(ViewKeys.BATCH_SELL_VIEW, null);
        }
    }

    /// <summary>
    /// 筛选可出售的物品
    /// </summary>
    private List<Goods> CheckGoodsCanSold(List<Goods> goodsList)
    {
        // Builds a new list in the input's order; the input list is not modified.
        List<Goods> result = new List<Goods>();
        foreach (Goods goods in goodsList)
        {
            if (GetModel(goods.ItemID).CanBeSold())
            {
                result.Add(goods);
            }
        }
        return result;
    }

    /// <summary>
    /// 设置图标
    /// </summary>
    private void SetIcon(GameObject item, Goods goods)
    {
        PackageIconController iconController = item.GetComponent<PackageIconController>();
        iconController.ResetTipIcon();
        iconController.SetIcon(goods.ItemID, 1f);
        iconController.SetNum(goods.Number.ToString(), GodColor.WHITE);
        // Composite ticks are shown only on the chip tab outside sell mode, while the add marker
        // is shown only in sell mode.
        if (isClickChip && !isSell)
        {
            iconController.ShowTick(goods.CanDoComposited());
        }
        iconController.ShowAdd(isSell);
    }

    private void OnIconAddHandler(EventInfo<SelectGoodsEventArgs, object> info)
    {
        // The ID is written to the shared selection before the batch-sell view is opened.
        SelectItemID = info.Args.ItemID;
        God.ViewManager.OpenView(ViewKeys.BATCH_SELL_VIEW, null);
    }

    private void OnChangedGoodsAlterHandler(EventInfo<EventArgs, object> info)
    {
        UpdateData(JudgeNeedSortList(GetOwner().GetGoodsListByGoodsType(goodsType)));
    }

    private void OnRemoveSellGoodsHandler(EventInfo<SelectGoodsEventArgs, object> info)
    {
        int itemID = info.Args.ItemID;
        // Taking an item out of the sale sets its count in SellGoodsOwner back to the full owned
        // count, then the grid is rebuilt from SellGoodsOwner.
        int number = GetOwner().GetGoodsByID(itemID).Number;
        GetSellGoodsOwner().GetGoodsByID(itemID).Number = number;
        UpdateData(JudgeNeedSortList(GetSellGoodsOwner().GetGoodsListByGoodsType(goodsType)));
    }

    private void OnBatchSellGoodsChangedHanedler(EventInfo<SelectGoodsEventArgs, object> info)
    {
        int itemID = info.Args.ItemID;
        // The stored count is the owned count minus the amount GetGoods returns; for example,
        // owning 10 with 3 returned gives 7, which is then shown.
        int number = GetOwner().GetGoodsByID(itemID).Number - GetSellGoodsOwner().GetGoods(itemID).Number;
        GetSellGoodsOwner().GetGoodsByID(itemID).Number = number;
        UpdateData(JudgeNeedSortList(GetSellGoodsOwner().GetGoodsListByGoodsType(goodsType)));
    }

    private void ResetNotSelectIcon()
    {
        foreach (GameObject item in itemList)
        {
            item.GetComponent<PackageIconController>().ShowSelect(false);
        }
    }

    private void ResetPanel()
    {
        equipPanel.SetActive(false);
        propPanel.SetActive(false);
        chipAndSoulPanel.SetActive(false);
    }

    private void TotalReset()
    {
        ResetGoodsScrollBar();
        ResetNotSelectIcon();
        ResetPanel();
    }

    /// <summary>
    /// Each tab handler has the same shape: when its toggle is on it moves the label to x = 2,
    /// tints it pale white, sets goodsType, resets its detail panel data and refreshes the list;
    /// when off it moves the label back to x = 10 in white.
    /// </summary>
    public void OnClickWareBtnhandler(GameObject obj)
    {
        TotalReset();
        Vector3 pos = obj.transform.localPosition;
        UILabel label = obj.GetComponent<UILabel>();
        if (GodUnityUtil.GetUIToggle(wareBtn).value)
        {
            // The ware tab lists wares and ware chips and uses the equip panel.
            goodsType = new List<GoodsType> { GoodsType.WARE, GoodsType.WARE_CHIP };
            isClickChip = false;
            pos.x = 2f;
            label.color = GodColors.GetColor(GodColor.PALE_WHITE);
            equipController.ResetData();
            CheckSellGoodsData();
        }
        else
        {
            pos.x = 10f;
            label.color = Color.white;
        }
        obj.transform.localPosition = pos;
    }

    public void OnClickSoulBtnHandler(GameObject obj)
    {
        TotalReset();
        Vector3 pos = obj.transform.localPosition;
        UILabel label = obj.GetComponent<UILabel>();
        if (GodUnityUtil.GetUIToggle(soulBtn).value)
        {
            goodsType = new List<GoodsType> { GoodsType.SOUL_STONE };
            isClickChip = false;
            pos.x = 2f;
            label.color = GodColors.GetColor(GodColor.PALE_WHITE);
            chipSoulController.ResetData();
            CheckSellGoodsData();
        }
        else
        {
            pos.x = 10f;
            label.color = Color.white;
        }
        obj.transform.localPosition = pos;
    }

    public void OnClickChipBtnHandler(GameObject obj)
    {
        TotalReset();
        Vector3 pos = obj.transform.localPosition;
        UILabel label = obj.GetComponent<UILabel>();
        if (GodUnityUtil.GetUIToggle(chipBtn).value)
        {
            // Only this tab sets isClickChip, so its list is sorted by composite weight and shows
            // ticks.
            goodsType = new List<GoodsType> { GoodsType.EQUIP_CHIP, GoodsType.SCROLL_CHIP };
            isClickChip = true;
            pos.x = 2f;
            label.color = GodColors.GetColor(GodColor.PALE_WHITE);
            chipSoulController.ResetData();
            CheckSellGoodsData();
        }
        else
        {
            pos.x = 10f;
            label.color = Color.white;
        }
        obj.transform.localPosition = pos;
    }

    public void OnClickEquipBtnHandler(GameObject obj)
    {
        TotalReset();
        Vector3 pos = obj.transform.localPosition;
        UILabel label = obj.GetComponent<UILabel>();
        if (GodUnityUtil.GetUIToggle(equipBtn).value)
        {
            goodsType = new List<GoodsType> { GoodsType.EQUIP, GoodsType.SCROLL };
            isClickChip = false;
            pos.x = 2f;
            label.color = GodColors.GetColor(GodColor.PALE_WHITE);
            equipController.ResetData();
            CheckSellGoodsData();
        }
        else
        {
            pos.x = 10f;
            label.color = Color.white;
        }
        obj.transform.localPosition = pos;
    }

    public void OnClickPropBtnHandler(GameObject obj)
    {
        TotalReset();
        Vector3 pos = obj.transform.localPosition;
        UILabel label = obj.GetComponent<UILabel>();
        if (GodUnityUtil.GetUIToggle(propBtn).value)
        {
            // The prop tab groups seven goods types into one list.
            goodsType = new List<GoodsType>
            {
                GoodsType.PROP, GoodsType.SWEEP_CARD, GoodsType.BOX, GoodsType.EXP_PILL,
                GoodsType.EXP_PILL_TOTEL, GoodsType.STEP_PILL, GoodsType.WARE_QUALITY
            };
            isClickChip = false;
            pos.x = 2f;
            label.color = GodColors.GetColor(GodColor.PALE_WHITE);
            propController.ResetData();
            CheckSellGoodsData();
        }
        else
        {
            pos.x = 10f;
            label.color = Color.white;
        }
        obj.transform.localPosition = pos;
    }

    /// <summary>
    /// 根据是否出售刷新物品列表
    /// </summary>
    private void CheckSellGoodsData()
    {
        // Does nothing until a tab has set goodsType.
        if (goodsType != null)
        {
            List<Goods> goodsList;
            // Sell mode lists from SellGoodsOwner, whose counts the batch-sell handlers adjust;
            // normal mode lists from GoodsOwner.
            if (isSell)
            {
                goodsList = GetSellGoodsOwner().GetGoodsListByGoodsType(goodsType);
            }
            else
            {
                goodsList = GetOwner().GetGoodsListByGoodsType(goodsType);
            }
            UpdateData(JudgeNeedSortList(goodsList));
        }
    }

    private List<Goods> JudgeNeedSortList(List<Goods> list)
    {
        // Sorts the passed list in place and returns that same instance.
        if (isClickChip)
        {
            list.Sort(CompareByCanComposite);
        }
        return list;
    }

    private int CompareByCanComposite(Goods first, Goods second)
    {
        // Sorts by descending weight: with first at 5 and second at 2 the result is 2 - 5 = -3, so
        // the weight-5 item comes first.
        return second.CanDoCompositedWeight() - first.CanDoCompositedWeight();
    }

    /// <summary>
    /// 进入出售状态
    /// </summary>
    private void OnClickSellBtnHandler(GameObject obj = null)
    {
        God.AudioManager.PlayAudio(GodAudioName.COMMON_CLICK, false);
        sellBtn.SetActive(false);
        cancelSellBtn.SetActive(true);
        packageSellPanel.SetActive(true);
        ResetPanel();
        ResetNotSelectIcon();
        // isSell is set before the refresh so UpdateData filters to sellable goods; entering sell
        // mode lists from GoodsOwner, not SellGoodsOwner.
        isSell = true;
        if (goodsType != null)
        {
            List<Goods> goodsList = GetOwner().GetGoodsListByGoodsType(goodsType);
            UpdateData(JudgeNeedSortList(goodsList));
        }
    }

    private void OnClickCancelSellBtnHandler(GameObject obj)
    {
        God.AudioManager.PlayAudio(GodAudioName.COMMON_CLICK, false);
        OnClickCancelSell(null);
    }

    /// <summary>
    /// 退出出售状态
    /// </summary>
    private void OnClickCancelSell(EventInfo<EventArgs, object> info = null)
    {
        cancelSellBtn.SetActive(false);
        sellBtn.SetActive(true);
        packageSellPanel.SetActive(false);
        packageSellController.ResetSellGoods();
        // Detail panel visibility is restored from the toggle states, with ware sharing the equip
        // panel and soul sharing the chip panel.
        propPanel.SetActive(GodUnityUtil.GetUIToggle(propBtn).value);
        equipPanel.SetActive(GodUnityUtil.GetUIToggle(equipBtn).value || GodUnityUtil.GetUIToggle(wareBtn).value);
        chipAndSoulPanel.SetActive(GodUnityUtil.GetUIToggle(chipBtn).value || GodUnityUtil.GetUIToggle(soulBtn).value);
        propController.ResetData();
        equipController.ResetData();
        chipSoulController.ResetData();
        // isSell is cleared before the refresh, so the list comes unfiltered from GoodsOwner.
        isSell = false;
        CheckSellGoodsData();
    }

    private void OnClickBackBtnHandler(GameObject obj)
    {
        God.AudioManager.PlayAudio(GodAudioName.COMMON_RETURN, false);
        God.ViewManager.CloseView(ViewKeys.PACKAGE_VIEW);
    }

    /// <summary>
    /// Each domain helper looks the domain up through God on every call.
    /// </summary>
    private PackagesGoods GetPackagesGoods() { return God.GetDomain<PackagesGoods>(); }

    private GoodsOwner GetOwner() { return God.GetDomain<GoodsOwner>(); }

    private SellGoodsOwner GetSellGoodsOwner() { return God.GetDomain<SellGoodsOwner>(); }

    private GoodsModel GetModel(int itemID) { return God.GetDomain<ItemModelOwner>().GetModel<GoodsModel>(itemID); }
}
