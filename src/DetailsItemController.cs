/*
 * Builds one titled section of the details view: a pooled grid of DetailsIconItemController tiles
 * for fighters, component goods, component materials or output sources. Each Set method sizes the
 * grid through SetItem and then gives one list entry to each tile. The title sprite comes from
 * DetailsType, so the caller must set that property before calling any Set method. Only output
 * tiles stay clickable: gain-way tiles run the gain way's operation, and campaign tiles open the
 * campaign level if it is unlocked.
 */
using bralania.god.basal;
using bralania.god.campaign;
using bralania.god.common;
using bralania.god.main;
using bralania.god.package;
using System;
using System.Collections.Generic;
using UnityEngine;

internal class DetailsItemController : MonoBehaviour
{
    public GameObject title;
    public GameObject bg;
    public GameObject grid;
    public GameObject item;

    private List<GameObject> itemList;


    private void SetItem(int count)
    {
        // The title sprite name is detailsType followed by the enum's integer value.
        title.GetComponent<UISprite>().spriteName = "detailsType" + (int)DetailsType;
        itemList = GodUnityUtil.GetShowGameObjectList(item, count, itemList, grid);
        grid.GetComponent<UIGrid>().Reposition();

        foreach (GameObject o in itemList)
        {
            // Colliders are switched off on every tile, including reused tiles that were output
            // tiles before. SetOutPut turns them back on only for its own tiles.
            o.GetComponent<BoxCollider>().enabled = false;
        }
        SetHeight(count);
    }

    public void SetFighter(List<DetailsFighterInfo> list)
    {
        SetItem(list.Count);
        for (int i = 0; i < list.Count; i++)
        {
            itemList[i].GetComponent<DetailsIconItemController>().DetailsFighterInfo = list[i];
        }
    }
    public void SetComponentGoods(List<ItemModel> list)
    {
        SetItem(list.Count);
        for (int i = 0; i < list.Count; i++)
        {
            itemList[i].GetComponent<DetailsIconItemController>().ItemModel = list[i];
        }
    }
    public void SetComponentMaterial(List<DemandResult> list)
    {
        SetItem(list.Count);
        for (int i = 0; i < list.Count; i++)
        {
            itemList[i].GetComponent<DetailsIconItemController>().DemandResult = list[i];
        }
    }

    public void SetOutPut(List<CampaignLevelsModel> campaignLevelsModelList, List<GainWay> gainWayList)
    {
        // Campaign tiles come first and gain-way tiles follow them. For example, 2 campaigns and 3
        // gain ways give 5 tiles, with the gain ways at indices 2 to 4 reading gainWayList[0] to
        // [2].
        int campaignSize = campaignLevelsModelList.Count;
        int gainWaySize = gainWayList.Count;
        int totalSize = campaignSize + gainWaySize;
        SetItem(totalSize);

        for (int i = 0; i < campaignSize; i++)
        {
            itemList[i].GetComponent<DetailsIconItemController>().CampaignLevelsModel = campaignLevelsModelList[i];
            itemList[i].GetComponent<BoxCollider>().enabled = true;
            UIEventListener.Get(itemList[i]).onClick = OnClickCampaignHandler;
        }
        int index = 0;
        for (int i = campaignSize; i < totalSize; i++)
        {
            itemList[i].GetComponent<DetailsIconItemController>().GainWay = gainWayList[index];
            itemList[i].GetComponent<BoxCollider>().enabled = true;
            UIEventListener.Get(itemList[i]).onClick = OnClickGainWayHandler;
            index++;
        }
    }
    private void OnClickGainWayHandler(GameObject obj)
    {
        DetailsIconItemController controller = obj.GetComponent<DetailsIconItemController>();
        // The details view is closed after the gain way's operation runs.
        controller.GainWay.DoOperation();
        God.ViewManager.CloseView(ViewKeys.DETAILS_VIEW);
    }
    private void OnClickCampaignHandler(GameObject obj)
    {
        DetailsIconItemController controller = obj.GetComponent<DetailsIconItemController>();
        // Locked levels only produce a tip box, and the details view stays open.
        if (GetCampaignOwner().IsOpenCampaignLevel(controller.CampaignLevelsModel))
        {
            God.ViewManager.CloseView(ViewKeys.DETAILS_VIEW);
            CampaignLevelsModel campaignLevelsModel = obj.GetComponent<DetailsIconItemController>().CampaignLevelsModel;
            CampaignEventsEx.GetCampaignEvents(God.Context).onOpenCampaignByShortcut.Trigger(this, ShortcutOpenCampaignArgs.Create(campaignLevelsModel));
        }
        else
        {
            MainEventsEx.GetMainEvents(God.Context).onRequestTipBoxOpen.Trigger(this, TipBoxArgs.Create("副本未开启", 1.5F));
        }
    }

    private void SetHeight(int count)
    {
        // Tiles fill two per row, so the background is the number of rows times one tile's height,
        // plus 10. For example, 5 tiles give 3 rows, which is 250 when each tile is 80 high.
        int size = (int)Math.Ceiling(count / 2.0);
        DetailsIconItemController icon = itemList[0].GetComponent<DetailsIconItemController>();
        int iconHeight = size * icon.Height+10;
        bg.GetComponent<UIWidget>().height = iconHeight;
    }

    public int Height
    {
        get
        {
            // A section's total height is its background plus its title, and the details panel
            // uses it to stack sections.
            return bg.GetComponent<UIWidget>().height + title.GetComponent<UIWidget>().height;
        }
    }
    public CampaignOwner GetCampaignOwner()
    {
        return DomainUtil.CampaignOwner;
    }

    public DetailsType DetailsType
    {
        get;
        set;
    }

}
