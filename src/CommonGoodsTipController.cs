/*
 * Fills an item tooltip from an item ID. Equipment IDs are first swapped for their related equip
 * ID. The icon and optional extra description are then set, and the sell block moves lower when no
 * description is given. Goods show a quality-coloured name, the owned count, the description and
 * the sell price. Any other item shows a white name and its description, with the owned line and
 * sell block hidden.
 */
using System.Text;
using UnityEngine;
using bralania.god.basal;
using bralania.god.common;
using bralania.god.main;
using bralania.god.package;

internal class CommonGoodsTipController : MonoBehaviour
{
    public GameObject icon;
    public GameObject nameLabel;
    public GameObject ownLabel;
    public GameObject attLabel;

    public GameObject sellContainer;
    public GameObject sellDescLabel;
    public GameObject priceLabel;

    public GameObject descLabel;

    private Vector3 sellContainerPos;

    void Start()
    {
        // The sell caption is written once on Start and is not changed by SetData.
        GodUnityUtil.SetLabelText(sellDescLabel, "出售价格:", GodColor.YELLOW, UILabel.Effect.Shadow);
    }

    public void SetData(int itemID, string desc = "")
    {
        // After this swap, every later lookup uses the related ID, including the icon and the
        // GOODS check below.
        if (GodItemTypes.ForItemID(itemID) == GodItemType.EQUIP)
        {
            itemID = DomainUtil.ItemModelOwner.GetModel<EquipModel>(itemID).RelateEquipID;
        }

        icon.GetComponent<PackageIconController>().SetIcon(itemID);

        GodUnityUtil.SetLabelText(descLabel, desc, GodColor.ORANGE,
            UILabel.Effect.Shadow);

        // With a description the sell block sits at y -175; without one it sits at -190.
        if (desc != string.Empty)
        {
            sellContainer.transform.localPosition = new Vector3(0f, -175f, 0f);
        }
        else
        {
            sellContainer.transform.localPosition = new Vector3(0f, -190f, 0f);
        }


        if (GodItemTypes.ForItemID(itemID) == GodItemType.GOODS)
        {
            GoodsModel model = DomainUtil.ItemModelOwner.GetModel<GoodsModel>(itemID);
            GodUnityUtil.SetLabelText(nameLabel, model.Name, Qualitys.GetGodColor(model.GetQuality()), UILabel.Effect.Shadow);

            int ownNum = 0;
            // ownNum stays 0 when the owner holds none of this item, so the count is only queried
            // for goods actually held.
            if (GetOwner().HasGoods(itemID) == true)
            {
                ownNum = GetOwner().GetGoodsNum(itemID);
            }

            StringBuilder sb = new StringBuilder();
            // The owned line is three colour-tagged pieces joined together: green words around a
            // white count.
            sb.Append(GodUnityUtil.GetAndSetColorStr("拥有", GodColor.GREEN));
            sb.Append(GodUnityUtil.GetAndSetColorStr(ownNum + "", GodColor.WHITE));
            sb.Append(GodUnityUtil.GetAndSetColorStr("件", GodColor.GREEN));
            GodUnityUtil.SetLabelText(ownLabel, sb.ToString(), UILabel.Effect.Shadow);
            GodUnityUtil.SetLabelText(attLabel, model.Desc, UILabel.Effect.Shadow);
            GodUnityUtil.SetLabelText(priceLabel, model.SellPrice.ToString(), GodColor.YELLOW, UILabel.Effect.Shadow);
            ownLabel.SetActive(true);
            sellContainer.SetActive(true);
        }
        else
        {
            ItemModel model = DomainUtil.ItemModelOwner.GetModel<ItemModel>(itemID);
            GodUnityUtil.SetLabelText(nameLabel, model.Name, GodColor.WHITE, UILabel.Effect.Shadow);
            GodUnityUtil.SetLabelText(attLabel, model.Desc, UILabel.Effect.Shadow);
            // Non-goods items have no owned count or sell price, so both parts are hidden rather
            // than left showing old values.
            ownLabel.SetActive(false);
            sellContainer.SetActive(false);
        }


    }

    private GoodsOwner GetOwner()
    {
        return DomainUtil.GoodsOwner;
    }
}
