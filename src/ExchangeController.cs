/*
 * Drives a tabbed shop exchange screen. Each tab button in btnList maps by index to a shop type in
 * typeList and to a resource in resTypeList, and the selected index picks the shop, its refresh
 * timer and the resource shown beside it. OnEnable fills the coin and diamond labels and
 * subscribes to resource and shop-domain events, and OnDisable removes those two subscriptions.
 * Tab clicks and the refresh button only send requests to ShopService; the panel is redrawn in
 * UpdateData when the shop-domain event arrives. SetShopType can preselect a tab for that redraw
 * through changeType.
 */
using bralania.god.skill;
using System;
using System.Collections.Generic;
using bralania.god.shop;
using bralania.god.common;
using bralania.god.basal;
using bralania.god.main;
using bralania.god.player;
using bralania.god.server;

class ExchangeController : UnityEngine.MonoBehaviour {

    public UnityEngine.GameObject goodsPanel;
    public UnityEngine.GameObject refreshBtn;
    public UnityEngine.GameObject resIcon;
	public UnityEngine.GameObject totalRes;
	public UnityEngine.GameObject refreshTime;
	public UnityEngine.GameObject closeBtn;
    public UnityEngine.GameObject openSysBtn;
    public UnityEngine.GameObject coinLabel;
    public UnityEngine.GameObject buyCoin;
    public UnityEngine.GameObject diamondLabel;
    public UnityEngine.GameObject buyDiamond;
    public List<UnityEngine.GameObject> btnList;
    public List<ShopType> typeList;
    public List<ResourcesType> resTypeList;
    /// <summary>
    /// Shop type requested from outside, where zero means none is pending. Until UpdateData applies
    /// it and resets it to zero, it overrides the toggle state in GetSelectTabIndex.
    /// </summary>
    private ShopType changeType = 0;

    private void UpdateCoin() {
        var coin = DomainUtil.ResourceOwner.GetResourceNum(ResourcesType.COIN);
        coinLabel.SetLabelText(coin.ToString(), GodColor.YELLOW); 
    }

    private void UpdateDiamond() {
        var diamond = DomainUtil.ResourceOwner.GetResourceNum(ResourcesType.DIAMOND);
        diamondLabel.SetLabelText(diamond.ToString(), GodColor.BLUE);
    }
	
	void OnEnable () {
        UpdateCoin();
        UpdateDiamond();
		AddHandler();
	}

	private void AddHandler(){
        foreach (var btn in btnList)
        {
            btn.AddClickHanlder(ClickTabBtnHandler);
        }
        refreshBtn.AddClickHanlder(ClickRefreshBtnHandler);
		closeBtn.AddClickHanlder(ClickCloseBtnHandler);
        buyCoin.AddClickHanlder(OnClickBuyCoinHandler);
        buyDiamond.AddClickHanlder(OnClickBuyDiamondHandler);
        openSysBtn.AddClickHanlder(OnClickOpenSysHandler);

        // Because these are added here and removed in OnDisable, label and shop updates only reach
        // this view while it is enabled.
        God.Context.GetMainEvents().onResourceChanged.Add(OnResourceChangedHandler);
        God.Context.GetShopEvents().onChangedShopDomain.Add(ShopChangeHandler);
	}

    private void OnClickOpenSysHandler(UnityEngine.GameObject obj)
    {
        // The function system tied to the current tab's shop type decides the outcome: if it is
        // open, its own view opens; otherwise a tip with the required level is shown.
        if (DomainUtil.FuncSysOwner.IsOpen(ShopTypes.GetShopTypeSys((ShopType))))
        {
            God.AudioManager.PlayAudio(GodAudioName.COMMON_OPENUI);
            God.ViewManager.OpenView(ShopTypes.GetShopTypeViewKey(ShopType));
        }
        else
        {
            ShowTip();
        }
    }
    private void ShowTip()
    {
        var openLevel = DomainUtil.FuncSysOwner.GetFuncSysModel(ShopTypes.GetShopTypeSys(ShopType)).OpenLevel;
        // The tip says this system opens at the given level; for example, OpenLevel 20 fills {0}
        // with 20.
        string content = string.Format("此系统{0}级开放", openLevel);
        God.Context.GetMainEvents().onRequestTipBoxOpen.Trigger(this, TipBoxArgs.Create(content,1.5f));
    }

    private void OnClickBuyCoinHandler(UnityEngine.GameObject obj){
        ConfirmBoxManager.GetInstance().OpenConfirmBox(ConfirmBoxType.BUY_RES_BOX, ResourcesType.COIN);
    }

    private void OnClickBuyDiamondHandler(UnityEngine.GameObject obj){
        DomainUtil.VIPOwner.OpenVIPView(VIPViewType.CHARGE);
    }

    private void sureBtnHandler()
    {
        God.GetService<ResourcesService>().BuyResource(ResourcesType.DIAMOND.GetName(), 1, null);
    }

    void OnResourceChangedHandler(bralania.core.EventInfo<ResourceChangedArgs, object> info)
    {
        // Coin and diamond each refresh their own header label, and any other resource type skips
        // both.
        if (info.Args.GetResourcesType().Equals(ResourcesType.COIN))
        {
            UpdateCoin();
        }
        else if (info.Args.GetResourcesType().Equals(ResourcesType.DIAMOND))
        {
            UpdateDiamond();
        }

        // This is separate from the header: the side display is redrawn when the changed type
        // belongs to any tab, though UpdateRes always shows the selected tab's resource.
        if (resTypeList.Contains(info.Args.GetResourcesType()))
        {
            UpdateRes();
        }
    }

    void ShopChangeHandler(bralania.core.EventInfo<EventArgs, object> info)
    {
        this.UpdateData();
    }

    void OnDisable()
    {
        God.Context.GetMainEvents().onResourceChanged.Remove(OnResourceChangedHandler);
        God.Context.GetShopEvents().onChangedShopDomain.Remove(ShopChangeHandler);
    }

    void ClickTabBtnHandler(UnityEngine.GameObject obj){
        God.AudioManager.PlayAudio(GodAudioName.COMMON_TABLE);
        // Only requests the new tab's shop info; the goods panel and timer are updated later by
        // ShopChangeHandler through UpdateData.
        GetExchangeInfo();
        UpdateBtn();
    }

    void UpdateBtn(){
        foreach (var btn in btnList)
        {
            // The selected toggle gets white text and the others get pale white.
            if (btn.GetComponent<UIToggle>().value)
            {
                btn.GetComponentInChildren<UILabel>().color = GodColors.GetColor(GodColor.WHITE);
            }
            else
            {
                btn.GetComponentInChildren<UILabel>().color = GodColors.GetColor(GodColor.PALE_WHITE);
            }
        }
    }

    void ClickRefreshBtnHandler(UnityEngine.GameObject obj){
        God.AudioManager.PlayAudio(GodAudioName.COMMON_CLICK);
        // Passes Refresh to ShopUtil as a callback rather than calling ShopService directly.
        ShopUtil.Refresh(ShopType, Refresh);
    }

    void ClickCloseBtnHandler(UnityEngine.GameObject obj){
        God.AudioManager.PlayAudio(GodAudioName.COMMON_RETURN);
        God.ViewManager.CloseView(ViewKeys.EXCHANGE_VIEW);
    }

    void Refresh()
    {
        God.GetService<ShopService>().RefreshShop((int)ShopType, null);
    }

    public void GetExchangeInfo()
    {
        God.GetService<ShopService>().GetShopInfo((int)ShopType, null);
    }

    private ShopType ShopType
    {
        get
        {
            // typeList, resTypeList and btnList are read at the same index, so both lists need at
            // least as many entries as there are tabs.
            return typeList[GetSelectTabIndex()];
        }
    }

    private ShopModel ShopModel{
        get
        {
            return DomainUtil.ShopModelOwner.GetModel(ShopType);
        }
    }

    private ResourcesType ResourcesType{
        get
        {
            return resTypeList[GetSelectTabIndex()];
        }
    }

    private int GetSelectTabIndex(){

        // A pending changeType wins. With typeList [A, B, C] and changeType B this returns 1
        // whatever toggle is on; if B is absent or changeType is zero, the index comes from the
        // tab buttons.
        if (changeType != 0)
        {
            for (int i = 0; i < typeList.Count; i++)
            {
                if (changeType.Equals(typeList[i]))
                {
                    return i;
                }
            }
        }

        return GodUnityUtil.GetSelectTabIndex(btnList);
    }

    private void UpdateData()
    {
        for (int i = 0; i < typeList.Count; i++)
        {
            if (changeType.Equals(typeList[i]))
            {
                // Turns on the toggle for the pending type so the UI matches it before changeType
                // is cleared.
                btnList[i].GetComponent<UIToggle>().value = true;
                break;
            }
        }
        // Cleared before the reads below, so ShopType now follows the toggle just set; if no tab
        // matched, the previously selected toggle is used.
        changeType = 0;
        UpdateBtn();
        // Setting ShopType on the goods panel hands it the shop to display.
        goodsPanel.GetComponent<ShopGoodsPanelController>().ShopType = ShopType;
        UpdateRes();
        refreshTime.SetLabelText(ShopUtil.GetNextRefreshDesc(ShopType), GodColor.GREEN);
    }

    private void UpdateRes()
    {
        var res = DomainUtil.ResourceOwner.GetResourceByType(ResourcesType);
        totalRes.SetLabelText(res.Number.ToString());
        // Sprite names are built from the item ID; for example, ItemID 3 gives ResourceIcon3.
        resIcon.GetComponent<UISprite>().spriteName = "ResourceIcon" + res.ItemID;
    }

    public void SetShopType(ShopType type)
    {
        // Takes effect on the next UpdateData, which runs when the shop-domain event fires while
        // this view is enabled.
        this.changeType = type;
    }
}
