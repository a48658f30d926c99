/*
 * Lists what the selected item composites into, and shows the cost of compositing its first
 * target: the gold needed and the owned versus required count of each input. Update rebuilds the
 * pooled icon grids whenever IsChanged is set; Start sets it, so the first frame draws the panel.
 * Update also stores the target's ID in CompoundGoodsID, which the compound button sends to the
 * server as a single composite order. When the server reports success, CheckSatisfy rereads the
 * owned counts into the same icons. It closes the view when another composite is no longer
 * affordable.
 */
using dto;
using bralania.god.basal;
using bralania.god.campaign;
using bralania.god.common;
using bralania.god.main;
using bralania.god.package;
using bralania.god.server;
using System;
using System.Collections.Generic;
using UnityEngine;


internal class CompoundPanelController : MonoBehaviour
{
    public GameObject closeBtn;
    public GameObject compoundBtn;
    public GameObject nameLabel;
    public GameObject nameLabelBg;
    public GameObject costDescLabel;
    public GameObject costLabel;
    // package-chipIcon 
    public GameObject canCompoundIconGrid;
    public GameObject canCompoundIcon;
    // package-line
    public GameObject lineGrid;
    public GameObject line;
    public GameObject equipIcon;
    // package-chip Icon
    public GameObject compoundIconGrid;
    public GameObject compoundIcon;

    private List<GameObject> canCompoundIconList;
    private List<GameObject> lineGridList;
    private List<GameObject> compoundIconList;

    private int selectItemID;

    private UIGrid canCompoundIconUIG;
    private UIGrid lineUIG;
    private UIGrid compoundIconUIG;

    private PackageIconController equipIconController;
    private UILabel nameLabelUIL;
    private UISprite nameLabelBgUIS;

    private void Start()
    {
        // Setting the flag before the grid components are cached is harmless, because Start
        // finishes before the first Update reads them.
        IsChanged = true;
        AddHandler();
        GodUnityUtil.SetLabelText(costDescLabel, "合成消耗：", GodColor.YELLOW, UILabel.Effect.Shadow);
        canCompoundIconUIG = canCompoundIconGrid.GetComponent<UIGrid>();
        lineUIG = lineGrid.GetComponent<UIGrid>();
        equipIconController = equipIcon.GetComponent<PackageIconController>();
        nameLabelUIL = nameLabel.GetComponent<UILabel>();
        nameLabelBgUIS = nameLabelBg.GetComponent<UISprite>();
        compoundIconUIG = compoundIconGrid.GetComponent<UIGrid>();
    }
    private void AddHandler()
    {
        UIEventListener.Get(closeBtn).onClick = OnClickCloseBtnHandler;
        UIEventListener.Get(compoundBtn).onClick = OnClickCompoundBtnHandler;
    }
    public bool IsChanged { get; set; }
    private void Update()
    {
        if (IsChanged)
        {
            IsChanged = false;
            selectItemID = GetPackagesGoods().SelectItemID;

            GoodsModel goodsModel = GetGoodsModel(selectItemID);
            List<ItemModel> compositeModels = goodsModel.GetCompositeModels();

            // generate  a lot of  package-chipIcon
            canCompoundIconList = GodUnityUtil.GetShowGameObjectList(canCompoundIcon, compositeModels.Count, canCompoundIconList, canCompoundIconGrid);
            canCompoundIconUIG.Reposition();

            for (int i = 0; i < compositeModels.Count; i++)
            {
                PackageIconController itemController = canCompoundIconList[i].GetComponent<PackageIconController>();
                itemController.SetIcon(compositeModels[i].ItemID,0.7f);
            }
            int count = compositeModels.Count;

            // generate a lot of  package-line
            lineGridList = GodUnityUtil.GetShowGameObjectList(line, count > 0 ? count - 1 : 0, lineGridList, lineGrid);
            lineUIG.Reposition();

            // Only the first composite target is shown and composited. The cast assumes that
            // target is a GoodsModel.
            GoodsModel firstCompositeGoodsModel = (GoodsModel)goodsModel.GetFirstCompositeModel();

            if (firstCompositeGoodsModel != null)
            {
                // This ID persists after Update ends. The compound button sends whatever value was
                // stored here by the last refresh.
                CompoundGoodsID = firstCompositeGoodsModel.ItemID;
                equipIconController.SetIcon(CompoundGoodsID,1.0f);
                GodUnityUtil.SetLabelText(nameLabel, firstCompositeGoodsModel.Name, Qualitys.GetGodColor(firstCompositeGoodsModel.GetQuality()), UILabel.Effect.Shadow);
                int width = nameLabelUIL.width;
                // The name background tracks the label's width after the text is set, with 15
                // pixels of padding. A 120-pixel name, for example, gets a 135-pixel background.
                nameLabelBgUIS.width = width + 15;
                GodUnityUtil.SetLabelText(costLabel, firstCompositeGoodsModel.GetCompositeGoldCostNum().ToString(), GodColor.WHITE, UILabel.Effect.Shadow);

                List<DemandResult> firstCompositedGoodsCosts = firstCompositeGoodsModel.GetCompositedGoodsCosts();

                if (firstCompositedGoodsCosts != null)
                {
                    // Construct Icon base on  CostList
                    compoundIconList = GodUnityUtil.GetShowGameObjectList(compoundIcon, firstCompositedGoodsCosts.Count, compoundIconList, compoundIconGrid);
                    
                    // maxPerLine   stand for :  maximun  icon in a given row
                    compoundIconUIG.maxPerLine = firstCompositedGoodsCosts.Count;
                    compoundIconUIG.Reposition();
                    for (int i = 0; i < firstCompositedGoodsCosts.Count; i++)
                    {
                        int itemId = firstCompositedGoodsCosts[i].GetItemID();
                        PackageIconController itemController = compoundIconList[i].GetComponent<PackageIconController>();
                        itemController.SetIcon(itemId,0.7f);
                        int num = 0;
                        GoodsOwner owner = DomainUtil.GoodsOwner;
                        // detect the Chip  is or not  in the package 
                        if (owner.HasGoods(itemId))
                        {
                            num = owner.GetGoodsByID(itemId).Number;
                        }
                        int costNum = firstCompositedGoodsCosts[i].GetExpectValue();
                        // An owned count equal to the cost already counts as enough. For example,
                        // owning 5 against a cost of 5 shows a green 5/5, and owning 3 against 5
                        // shows a red 3/5.
                        if (num >= costNum)
                        {
                            itemController.SetNum(num + "/" + costNum, GodColor.GREEN);
                        }
                        else
                        {
                            itemController.SetNum(num + "/" + costNum, GodColor.RED);
                        }
                    }

                }
            }
        }
    }
    public int CompoundGoodsID { get; private set; }
    private void OnClickCompoundBtnHandler(GameObject obj)
    {
        God.AudioManager.PlayAudio(GodAudioName.COMMON_CLICK, false);
        GoodsCompositeOrderListDTO compositeOrderList = new GoodsCompositeOrderListDTO();
        GoodsCompositeOrderDTO compositeOrder = new GoodsCompositeOrderDTO();
        compositeOrder.goodsID = CompoundGoodsID;
        // Each press asks for exactly one composite of the stored target.
        compositeOrder.compositeNumber = 1;
        compositeOrderList.goodsList = new List<GoodsCompositeOrderDTO> { compositeOrder };
        // The callback runs when the server answers. Owned counts are read again there, not here.
        God.GetService<PackagesService>().Composite(compositeOrderList, CompositeSuccessCallBack);
    }

    private void CompositeSuccessCallBack(GodResponse response)
    {
        if (response.Succeed)
        {
            God.AudioManager.PlayAudio(GodAudioName.PACKAGE_COMPOSE, false);
            // After a successful composite, the same view stays open only if the remaining
            // materials still cover another one.
            if (!CheckSatisfy())
            {
                God.ViewManager.CloseView(ViewKeys.COMPOUND_VIEW);
            }
            MainEventsEx.GetMainEvents(God.Context).onRequestTipBoxOpen.Trigger(this, TipBoxArgs.Create("合成成功", 1.5f));
        }
    }

    private bool CheckSatisfy()
    {
        GoodsModel goodsModel = GetGoodsModel(selectItemID);
        GoodsModel firstCompositeGoodsModel = (GoodsModel)goodsModel.GetFirstCompositeModel();

        if (firstCompositeGoodsModel != null)
        {
            List<DemandResult> firstCompositedGoodsCosts = firstCompositeGoodsModel.GetCompositedGoodsCosts();
            if (firstCompositedGoodsCosts != null)
            {
                // An empty cost list counts as not satisfied, so the view closes. Otherwise the
                // result starts true and any short cost clears it.
                bool satisfied = firstCompositedGoodsCosts.Count > 0;
                for (int i = 0; i < firstCompositedGoodsCosts.Count; i++)
                {
                    int itemId = firstCompositedGoodsCosts[i].GetItemID();
                    // Icons are indexed the same way as the cost list, so this relies on Update
                    // having built compoundIconList for the same selection and cost count.
                    PackageIconController itemController = compoundIconList[i].GetComponent<PackageIconController>();
                    int num = 0;
                    GoodsOwner owner = DomainUtil.GoodsOwner;
                    if (owner.HasGoods(itemId))
                    {
                        num = owner.GetGoodsByID(itemId).Number;
                    }
                    int costNum = firstCompositedGoodsCosts[i].GetExpectValue();
                    if (num >= costNum)
                    {
                        itemController.SetNum(num + "/" + costNum, GodColor.GREEN);
                    }
                    else
                    {
                        itemController.SetNum(num + "/" + costNum, GodColor.RED);
                        // The loop keeps going after the first shortfall, so every icon's count
                        // and colour is still refreshed before the result is returned.
                        satisfied = false;
                    }
                }
                return satisfied;
            }
        }
        // No composite target or no cost list also counts as unsatisfied.
        return false;
    }
    private void OnClickCloseBtnHandler(GameObject obj)
    {
        God.AudioManager.PlayAudio(GodAudioName.COMMON_CLOSEUI, false);
        God.ViewManager.CloseView(ViewKeys.COMPOUND_VIEW);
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
