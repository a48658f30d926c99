using bralania.god.basal;
using bralania.god.campaign;
using bralania.god.common;
using bralania.god.fighter;
using bralania.god.main;
using bralania.god.package;
using UnityEngine;

/// <summary>
/// A single detail tile that can show a fighter, an item, a material cost, a campaign level or a
/// way to obtain the item. Each property setter stores its value, shows the one matching child,
/// hides the others and fills that child. The name label is hidden whenever the tile is enabled,
/// and every setter except GainWay shows it again with its own text and colour.
/// </summary>
internal class DetailsIconItemController : MonoBehaviour
{
    //icon
    public GameObject fighterIcon;
    //副本
    public GameObject campaignIcon;
    //获取途径
    public GameObject gainWayIcon;
    //物品
    public GameObject iconItem;

    public GameObject nameLabel;

    private DemandResult demandResult;
    private ItemModel itemModel;
    private CampaignLevelsModel campaignLevelsModel;
    private GainWay gainWay;
    private DetailsFighterInfo fighterInfo;

    private void OnEnable()
    {
        // Hiding here means a reused tile never shows a stale name. The GainWay setter does not
        // reactivate the label, so gain-way tiles show no name.
        nameLabel.SetActive(false);
    }

    public int Height
    {
        get
        {
            // The parent list uses this widget height to size its rows.
            return base.gameObject.GetComponent<UIWidget>().height;
        }
    }

    public DetailsFighterInfo DetailsFighterInfo
    {
        get
        {
            return fighterInfo;
        }
        set
        {
            fighterInfo = value;
            fighterIcon.SetActive(true);
            iconItem.SetActive(false);
            campaignIcon.SetActive(false);
            gainWayIcon.SetActive(false);

            DetailsFighterIconController fighterIconController = fighterIcon.GetComponent<DetailsFighterIconController>();
            // Fighter portraits are drawn at 0.7 scale, the same scale SetData uses for item
            // icons.
            fighterIconController.SetIcon(fighterInfo, 0.7f);
            GodUnityUtil.SetLabelText(nameLabel, fighterInfo.FighterModel.Name, FighterQualitys.GetGodColor(fighterInfo.FighterQuality), UILabel.Effect.Shadow);
            nameLabel.SetActive(true);
        }
    }

    public CampaignLevelsModel CampaignLevelsModel
    {
        get
        {
            return campaignLevelsModel;
        }
        set
        {
            campaignLevelsModel = value;
            fighterIcon.SetActive(false);
            iconItem.SetActive(false);
            gainWayIcon.SetActive(false);
            campaignIcon.SetActive(true);
            CampaignIconController campaignIconController = campaignIcon.GetComponent<CampaignIconController>();
            campaignIconController.SetIcon(campaignLevelsModel,0.5f);
            // nameLabel is activated here so the campaign name shows after OnEnable.
            GodUnityUtil.SetLabelText(nameLabel, campaignLevelsModel.Name, GodColor.WHITE, UILabel.Effect.Shadow);
            nameLabel.SetActive(true);
        }
    }

    public GainWay GainWay
    {
        get
        {
            return gainWay;
        }
        set
        {
            gainWay = value;
            gainWayIcon.SetActive(true);
            fighterIcon.SetActive(false);
            iconItem.SetActive(false);
            campaignIcon.SetActive(false);
            ChipGainWayItemController gainWayItemController = gainWayIcon.GetComponent<ChipGainWayItemController>();
            gainWayItemController.UpdateByData(gainWay);
        }
    }

    public ItemModel ItemModel
    {
        get
        {
            return itemModel;
        }
        set
        {
            itemModel = value;
            SetData(itemModel.ItemID);
            // Fighter models take their colour from the fighter quality table. Every other model
            // is cast to GoodsModel for the goods quality colour.
            if (itemModel is FighterModel)
            {
                GodUnityUtil.SetLabelText(nameLabel, itemModel.Name, FighterQualitys.GetGodColor(((FighterModel)itemModel).Quality), UILabel.Effect.Shadow);
            }
            else
            {
                GodUnityUtil.SetLabelText(nameLabel, itemModel.Name, Qualitys.GetGodColor(((GoodsModel)itemModel).GetQuality()), UILabel.Effect.Shadow);
            }
            nameLabel.SetActive(true);
        }
    }

    public DemandResult DemandResult
    {
        get
        {
            return demandResult;
        }
        set
        {
            demandResult = value;
            SetData(demandResult.GetItemID());
            // The label joins the name and the required amount with an x, such as a name followed
            // by x3 for an amount of 3, and sets no colour here.
            GodUnityUtil.SetLabelText(nameLabel, demandResult.GetName() + "x" + demandResult.GetExpectValue(), UILabel.Effect.Shadow);
            nameLabel.SetActive(true);
        }
    }
    /// <summary>
    /// Shared by the ItemModel and DemandResult setters, which both show the plain item icon and
    /// differ only in their labels.
    /// </summary>
    private void SetData(int itemID)
    {
        fighterIcon.SetActive(false);
        iconItem.SetActive(true);
        campaignIcon.SetActive(false);
        gainWayIcon.SetActive(false);

        PackageIconController itemController = iconItem.GetComponent<PackageIconController>();
        itemController.SetIcon(itemID,0.7f);
    }
}
