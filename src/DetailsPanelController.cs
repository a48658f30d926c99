/*
 * Fills the item details view with up to four stacked sections for the selected goods item:
 * composite materials, the goods it composites into, where to obtain it, and which fighters use
 * it. When IsChanged is set, Update reads the model's lists and adds a section only for each
 * non-empty list, always in that order. It configures one pooled DetailsItemController per section
 * and places each section below the one before it. The scroll bar and scroll view are then reset
 * to the start.
 */
using bralania.god.basal;
using bralania.god.campaign;
using bralania.god.common;
using bralania.god.fighter;
using bralania.god.main;
using bralania.god.package;
using System;
using System.Collections.Generic;
using UnityEngine;


internal class DetailsPanelController : MonoBehaviour
{
    public GameObject closeBtn;
    public GameObject detailsItem;
    public GameObject scrollView;
    public GameObject scrollBar;

    private List<GameObject> detailsItemList = new List<GameObject>();

    private void Start()
    {
        AddHandler();
        // The template is only a source for clones and a position anchor, so it stays hidden.
        detailsItem.SetActive(false);

    }
    private void AddHandler()
    {
        UIEventListener.Get(closeBtn).onClick = OnClickCloseBtnHandler;
    }
    public bool IsChanged { get; set; }
    private void Update()
    {
        if (IsChanged)
        {
            IsChanged = false;
            //重置ScrollBar
            scrollBar.GetComponent<UIScrollBar>().value = 0;
            int itemID = GetPackagesGoods().SelectItemID;
            GoodsModel goodsModel = DomainUtil.ItemModelOwner.GetModel<GoodsModel>(itemID);
            List<DemandResult> costList = goodsModel.GetCompositedCosts();
            List<ItemModel> compositeModels = goodsModel.GetCompositeModels();
            List<CampaignLevelsModel> campaignLevelsModelList = goodsModel.GetCampaignLevelsList();
            List<GainWay> gainWayList = goodsModel.GainWayList;
            List<DetailsFighterInfo> fighterInfoList = new List<DetailsFighterInfo>();
            List<FighterModel> fighterModelList = goodsModel.GetFighterModelList();
            List<FighterQuality> fighterQualityList = goodsModel.GetFighterQualityList();

            // Fighter models and qualities are paired by index, so the quality list must be at
            // least as long as the model list. Sorting leaves the fighters in ascending order of
            // quality value.
            for (int i = 0; i < fighterModelList.Count; i++)
            {
                DetailsFighterInfo info = new DetailsFighterInfo();
                info.FighterModel = fighterModelList[i];
                info.FighterQuality = fighterQualityList[i];
                fighterInfoList.Add(info);
                fighterInfoList.Sort(CompareByQuality);
            }

            List<DetailsType> detailsList = new List<DetailsType>();
            if (costList.Count > 0)
            {
                detailsList.Add(DetailsType.COMPOUND_MATERIAL);
            }
            if (compositeModels.Count > 0)
            {
                detailsList.Add(DetailsType.COMPOUND_GOODS);
            }
            if (campaignLevelsModelList.Count > 0 || gainWayList.Count > 0)
            {
                detailsList.Add(DetailsType.OUTPUT);
            }

            if (fighterInfoList.Count > 0)
            {
                detailsList.Add(DetailsType.FIGHTER_EQUIP);
            }
            detailsItemList = GodUnityUtil.GetShowGameObjectList(detailsItem, detailsList.Count, detailsItemList, scrollView);

            for (int i = 0; i < detailsList.Count; i++)
            {
                DetailsItemController controller = detailsItemList[i].GetComponent<DetailsItemController>();
                // DetailsType must be assigned before the Set call, because SetItem reads it to
                // choose the title sprite.
                controller.DetailsType = detailsList[i];

                switch (detailsList[i])
                {
                    case DetailsType.COMPOUND_MATERIAL:
                        controller.SetComponentMaterial(costList);
                        break;
                    case DetailsType.OUTPUT:
                        controller.SetOutPut(campaignLevelsModelList, gainWayList);
                        break;
                    case DetailsType.COMPOUND_GOODS:
                        controller.SetComponentGoods(compositeModels);
                        break;
                    case DetailsType.FIGHTER_EQUIP:
                        controller.SetFighter(fighterInfoList);
                        break;
                    default:
                        break;
                }
                if (i > 0)
                {
                    DetailsItemController controller2 = detailsItemList[i - 1].GetComponent<DetailsItemController>();
                    float posY = detailsItemList[i - 1].transform.localPosition.y;
                    // Each section starts its predecessor's height plus 20 below the predecessor's
                    // y. For example, a section at y = -100 with height 250 puts the next one at y
                    // = -370.
                    detailsItemList[i].transform.localPosition = new Vector3(0, posY - (controller2.Height + 20));
                }
                else
                {
                    // The first section takes the hidden template's position as the top anchor.
                    detailsItemList[i].transform.localPosition = detailsItem.transform.localPosition;
                }
            }
            // Reset only after every section is placed, so the scroll bounds include the final
            // layout.
            scrollView.GetComponent<UIScrollView>().ResetPosition();
        }
    }

    private int CompareByQuality(DetailsFighterInfo a, DetailsFighterInfo b)
    {
        // Subtracting the enum values orders lower quality values first, and equal qualities
        // compare as 0.
        return (int)a.FighterQuality - (int)b.FighterQuality;
    }

    private void OnClickCloseBtnHandler(GameObject obj)
    {
        God.AudioManager.PlayAudio(GodAudioName.COMMON_CLOSEUI, false);
        God.ViewManager.CloseView(ViewKeys.DETAILS_VIEW);
    }


    private PackagesGoods GetPackagesGoods()
    {
        return God.GetDomain<PackagesGoods>();
    }
}
