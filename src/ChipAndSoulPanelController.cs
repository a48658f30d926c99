/*
 * Shows the selected chip or soul item in a side panel: its icon, name, owned count, description,
 * the fragments needed to composite it, and its sell price. A package goods-changed event is
 * subscribed while the panel is enabled, and each event only raises IsChanged. The next Update
 * then reads the selection from PackagesGoods, reads counts from GoodsOwner and reads models from
 * ItemModelOwner, and rewrites every label in a single pass. The compound and details buttons open
 * their own views only while a goods item is selected.
 */
using bralania.core;
using bralania.god.basal;
using bralania.god.campaign;
using bralania.god.common;
using bralania.god.main;
using bralania.god.package;
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

internal class ChipAndSoulPanelController : MonoBehaviour
{
    public GameObject nameLabel;
    public GameObject numLabel;
    public GameObject descLabel;
    public GameObject costChipLabel;
    public GameObject sellDescLabel;
    public GameObject priceLabel;
    public GameObject compoundBtn;
    public GameObject descBtn;
    public GameObject iconItem;

    private PackageIconController iconController;

    private void Start()
    {
        // The caption is set once because it never changes, and the icon controller is cached here
        // so that Update can use it without looking up the component each time.
        GodUnityUtil.SetLabelText(sellDescLabel, "出售单价：", GodColor.YELLOW, UILabel.Effect.Shadow);
        iconController = iconItem.GetComponent<PackageIconController>();
    }

    private void OnEnable()
    {
        // Subscribing in OnEnable and unsubscribing in OnDisable pairs the two, so a hidden panel
        // receives no goods events. Reassigning the button onClick delegates on every enable
        // replaces the old handler rather than adding a second one.
        AddHandler();

    }
    private void OnDisable()
    {
        PackageEventsEX.GetPackageEvents(God.Context).onGoodsChanged.Remove(OnGoodsChangedHandler);
    }
    private void AddHandler()
    {
        UIEventListener.Get(compoundBtn).onClick = OnClickCompoundBtnHandler;
        UIEventListener.Get(descBtn).onClick = OnClickDescBtnHandler;
        PackageEventsEX.GetPackageEvents(God.Context).onGoodsChanged.Add(OnGoodsChangedHandler);
    }
    private void OnGoodsChangedHandler(EventInfo<EventArgs, object> info)
    {
        // This only marks the panel as stale. The rebuild is left to the next Update, so several
        // changes in one frame cost a single refresh.
        IsChanged = true;
    }
    public bool IsChanged { get; set; }

    public void ResetData()
    {
        // Clears the visible fields and hides the icon. IsChanged is left as it is, so a pending
        // refresh will still repaint the panel.
        iconItem.SetActive(false);
        GodUnityUtil.SetLabelText(nameLabel, string.Empty, UILabel.Effect.Shadow);
        GodUnityUtil.SetLabelText(numLabel, string.Empty, UILabel.Effect.Shadow);
        GodUnityUtil.SetLabelText(priceLabel, string.Empty, UILabel.Effect.Shadow);

        GodUnityUtil.SetLabelText(costChipLabel, string.Empty, UILabel.Effect.Shadow);
        GodUnityUtil.SetLabelText(descLabel, string.Empty, UILabel.Effect.Shadow);
    }

    void Update()
    {
        if (IsChanged)
        {
            IsChanged = false;
            int itemID = GetPackagesGoods().SelectItemID;
            int haveNum = GetOwner().GetGoodsNum(itemID);

            iconItem.SetActive(true);
            iconController.SetIcon(itemID,1.0f);
            GodUnityUtil.SetLabelText(nameLabel, GetGoodsModel(itemID).Name, Qualitys.GetGodColor(GetGoodsModel(itemID).GetQuality()), UILabel.Effect.Shadow);

            StringBuilder sb1 = new StringBuilder();
            sb1.Append(GodUnityUtil.GetAndSetColorStr("拥有", GodColor.WHITE));

            GodColor goodsNumColor = GodColor.GREEN;
            // Zero or a negative count turns the owned number red, and any positive count shows it
            // green. For example, owning 0 gives a red 0 between the white text segments.
            if (haveNum <= 0)
            {
                goodsNumColor = GodColor.RED;
            }
            sb1.Append(GodUnityUtil.GetAndSetColorStr(haveNum.ToString(), goodsNumColor));
            sb1.Append(GodUnityUtil.GetAndSetColorStr("件", GodColor.WHITE));

            GodUnityUtil.SetLabelText(numLabel, sb1.ToString(), UILabel.Effect.Shadow);

            GodUnityUtil.SetLabelText(descLabel, GetGoodsModel(itemID).Desc, GodColor.WHITE, UILabel.Effect.Shadow);

            GoodsModel goodsModel = GetGoodsModel(itemID);
            ItemModel costGoods = goodsModel.GetFirstCompositeModel();
            // The costs are read from the first item this goods item composites into, and only
            // when that item is itself goods. The cost label keeps its previous text when there is
            // no such item.
            if (costGoods != null && costGoods.ItemType.Equals(GodItemType.GOODS))
            {
                DemandResult result = ((GoodsModel)costGoods).GetFirstCompositedGoodsCost();
                int haveNum2 = 0;
                if (result != null)
                {
                    // A null cost leaves the required count at 0, so any owned count is at least
                    // the requirement and the number keeps its earlier colour.
                    haveNum2 = result.GetExpectValue();
                }
                // Owning fewer than required forces red. For example, 4 owned against a cost of 10
                // renders a red 4, then a slash, then a white 10.
                if (haveNum < haveNum2)
                {
                    goodsNumColor = GodColor.RED;
                }
                StringBuilder sb2 = new StringBuilder();
                sb2.Append(GodUnityUtil.GetAndSetColorStr("合成需要碎片：", GodColor.WHITE));
                sb2.Append(GodUnityUtil.GetAndSetColorStr(haveNum.ToString(), goodsNumColor));
                sb2.Append("/");
                sb2.Append(GodUnityUtil.GetAndSetColorStr(haveNum2.ToString(), GodColor.WHITE));
                GodUnityUtil.SetLabelText(costChipLabel, sb2.ToString(), UILabel.Effect.Shadow);
            }
            GodUnityUtil.SetLabelText(priceLabel, goodsModel.SellPrice.ToString(), GodColor.YELLOW, UILabel.Effect.Shadow);
            // Soul stones never show the compound button, even when they can be composited.
            compoundBtn.SetActive( goodsModel.CanComposite ()&& !goodsModel.GetGoodsType().Equals( GoodsType.SOUL_STONE) );
            if (goodsModel.CanComposite() && !goodsModel.GetGoodsType().Equals(GoodsType.SOUL_STONE))
            {
                // With the compound button visible, the details button moves right to x = 94 so
                // the two do not overlap. Otherwise it is centred at x = 0, and both cases use the
                // same y.
                descBtn.transform.localPosition = new Vector2(94, -238);
            }
            else
            {
                descBtn.transform.localPosition = new Vector2(0, -238);
            }
            descBtn.SetActive(GetPackagesGoods().HasDetails());


        }
    }

    private void OnClickDescBtnHandler(GameObject obj)
    {
        God.AudioManager.PlayAudio(GodAudioName.COMMON_CLICK, false);
        // Clicks with nothing selected only play the sound and open no view.
        if (GetPackagesGoods().HasSelectGoods())
        {
            God.ViewManager.OpenView(ViewKeys.DETAILS_VIEW, null);
        }
    }

    private void OnClickCompoundBtnHandler(GameObject obj)
    {
        God.AudioManager.PlayAudio(GodAudioName.COMMON_CLICK, false);
        if (GetPackagesGoods().HasSelectGoods())
        {
            God.ViewManager.OpenView(ViewKeys.COMPOUND_VIEW, null);
        }
    }
    private GoodsOwner GetOwner()
    {
        return God.GetDomain<GoodsOwner>();
    }
    private GoodsModel GetGoodsModel(int itemID)
    {
        return God.GetDomain<ItemModelOwner>().GetModel<GoodsModel>(itemID);
    }
    private PackagesGoods GetPackagesGoods()
    {
        return God.GetDomain<PackagesGoods>();
    }
}
