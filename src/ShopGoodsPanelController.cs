/*
 * Fills a grid with one slot per goods item of the chosen shop type, and buys a slot's goods when
 * it is tapped. Setting ShopType redraws at once. While the panel is enabled, every
 * onChangedShopDomain event redraws it again from DomainUtil.ShopOwner. goodsList and itemList are
 * kept in the same order, so a tapped slot's index in itemList picks its goods.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using bralania.core;
using bralania.god.basal;
using bralania.god.common;
using bralania.god.server;
using bralania.god.shop;

/// <summary>
/// The goods of one shop: an icon, count and price for each slot; tapping a slot that is still on
/// sale buys it.
/// </summary>
public class ShopGoodsPanelController : MonoBehaviour
{
    public GameObject goodsItem;
    public GameObject grid;

    private List<GameObject> itemList = new List<GameObject>();
    private List<ShopGoods> goodsList = new List<ShopGoods>();
    private ShopType shopType;

    void OnEnable()
    {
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
            UpdateData();
        }
    }

    private void OnChangedShopDomainHandler(EventInfo<EventArgs, object> info)
    {
        UpdateData();
    }

    private void UpdateData()
    {
        // A copy is taken so that later changes to the owner's list do not shift the indexes the
        // click handler relies on.
        goodsList = new List<ShopGoods>(DomainUtil.ShopOwner.GetGoodsList(shopType));
        itemList = GodUnityUtil.GetShowGameObjectList(goodsItem, goodsList.Count, itemList, grid, true);
        for (int i = 0; i < goodsList.Count; i++)
        {
            ShopGoods goods = goodsList[i];
            ShopGoodsModel model = DomainUtil.ItemModelOwner.GetModel<ShopGoodsModel>(goods.ItemID);
            PackageIconController icon = itemList[i].GetComponent<PackageIconController>();
            // The icon shows the item that the shop goods' alias names, not the shop goods item
            // itself.
            icon.SetIcon(DomainUtil.ItemModelOwner.GetModel(model.GoodsAlias).ItemID, 1);
            icon.SetNum(goods.Number.ToString());
            // A slot no longer on sale shows as sold.
            icon.ShowSelect(goods.State != (int)ShopGoodsState.NORMAL);
            DemandResult cost = goods.BuyAction.GetFirstCostDemandResult();
            // The price is the expected value of the buy action's first cost; with no cost the
            // label is empty.
            itemList[i].transform.Find("PriceLabel").gameObject.SetLabelText(cost != null ? cost.GetExpectValue().ToString() : string.Empty);
            UIEventListener.Get(itemList[i]).onClick = OnClickGoodsHandler;
        }
    }

    private void OnClickGoodsHandler(GameObject obj)
    {
        int index = itemList.IndexOf(obj);
        // IndexOf gives -1 for an object that is not a current slot, and a slot not in the NORMAL
        // state does nothing.
        if (index >= 0 && goodsList[index].State == (int)ShopGoodsState.NORMAL)
        {
            God.GetService<ShopService>().BuyGoods((int)shopType, goodsList[index].IndexID, null);
        }
    }
}
