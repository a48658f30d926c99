/*
 * Shows one shop and passes ShopType on to the goods panel, which draws the goods, while this
 * panel handles the refresh time and the refresh and close buttons. The refresh time label is only
 * written when onChangedShopDomain is raised while the panel is enabled, not when ShopType is set.
 */
using System;
using UnityEngine;
using bralania.core;
using bralania.god.common;
using bralania.god.server;
using bralania.god.shop;

/// <summary>
/// The shop view (normal shop, black market, mystical shop): its goods, the time of the next
/// refresh, and refresh and close buttons.
/// </summary>
public class ShopPanelController : MonoBehaviour
{
    public GameObject goodsPanel;
    public GameObject refreshTime;
    public GameObject refreshBtn;
    public GameObject closeBtn;

    /// <summary>
    /// This is held so the handlers know which shop to refresh and describe.
    /// </summary>
    private ShopType shopType;

    void OnEnable()
    {
        refreshBtn.AddClickHanlder(OnClickRefreshBtnHandler);
        closeBtn.AddClickHanlder(OnClickCloseBtnHandler);
        ShopEventsEx.GetShopEvents(God.Context).onChangedShopDomain.Add(OnChangedShopDomainHandler);
    }

    void OnDisable()
    {
        ShopEventsEx.GetShopEvents(God.Context).onChangedShopDomain.Remove(OnChangedShopDomainHandler);
    }

    public ShopType ShopType
    {
        get { return shopType; }
        set
        {
            shopType = value;
            goodsPanel.GetComponent<ShopGoodsPanelController>().ShopType = value;
        }
    }

    private void OnChangedShopDomainHandler(EventInfo<EventArgs, object> info)
    {
        refreshTime.SetLabelText(ShopUtil.GetNextRefreshDesc(shopType));
    }

    private void OnClickRefreshBtnHandler(GameObject obj)
    {
        God.AudioManager.PlayAudio(bralania.god.main.GodAudioName.COMMON_CLICK);
        // ShopUtil.Refresh receives Refresh as the step to run, and the server request is only
        // sent if that step is called.
        ShopUtil.Refresh(shopType, Refresh);
    }

    private void Refresh()
    {
        God.GetService<ShopService>().RefreshShop((int)shopType, null);
    }

    private void OnClickCloseBtnHandler(GameObject obj)
    {
        God.AudioManager.PlayAudio(bralania.god.main.GodAudioName.COMMON_RETURN);
        God.ViewManager.CloseView(ViewKeys.SHOP_VIEW);
    }
}
