/*
 * Draws one ware icon for the fetter view: a quality frame, the goods icon for the ware's star
 * level, and a dark or light tint depending on whether the ware is activated. Assigning
 * FighterWare marks the icon dirty, and Update redraws it once.
 */
using System;
using UnityEngine;
using bralania.god.basal;
using bralania.god.ware;
using bralania.god.common;
using bralania.god.package;

class WareFetterIconController : MonoBehaviour
{
    public GameObject bg;
    public GameObject icon;

    private string assetName;
    private FighterWare fighterWare;
    private UISprite iconUIS;
    private UISprite bgUIS;
    private bool isChanged;
    private GameObject ic;

    void Awake()
    {
        iconUIS = icon.GetComponent<UISprite>();
        if (bg != null)
        {
            bgUIS = bg.GetComponent<UISprite>();
        }
    }
    void Update()
    {
        if (isChanged)
        {
            isChanged = false;
            // Unworn wares show the goods at a configured default star level, 0 when unset; worn
            // wares use their own star.
            int starLevel = God.GetPValue().GetInt("WARE_ICON_STAR_LEVEL", 0);
            if (fighterWare.IsWear())
            {
                starLevel = fighterWare.Ware.Star;
            }
            SetIcon(fighterWare.WareModel.GetWareGoodsID(starLevel), fighterWare.IsWear());
        }
    }

    public int ItemID
    {
        private set;
        get;
    }

    public FighterWare FighterWare
    {
        set
        {
            fighterWare = value;
            isChanged = true;
        }
        get
        {
            return fighterWare;
        }
    }

    private void SetIcon(int itemID, bool isWear)
    {
        if (bg != null)
        {
            GoodsModel goodsModel = DomainUtil.ItemModelOwner.GetModel<GoodsModel>(itemID);
            bgUIS.spriteName = "equip_" + Enums.GetName(goodsModel.GetQuality()).ToLower();
        }

        // A worn ware gets a separate icon object parented under icon and sized and layered like
        // its widget, with any previous one returned first; an unworn ware drops that child and
        // draws straight onto the sprite.
        if (isWear)
        {
            if(ic != null)
            {
                God.AS.Back(ic);
            }
            UIWidget w = icon.GetComponent<UIWidget>();
            ic = God.IconManager.GetUIIcon(itemID, w.width, w.height, w.depth);
            GodUnityUtil.AddChildAndReset(ic, icon);
        }
        else
        {
            if(ic != null)
            {
                God.AS.Back(ic);
                ic = null;
            }
            iconUIS = God.IconManager.GetUIIcon(iconUIS, itemID);
        }

        // The tint goes on the base sprite only: black when the ware is not activated, white
        // otherwise.
        if (!FighterWare.IsActivate())
        {
            iconUIS.color = GodColors.GetColor(GodColor.BLACK);
        }
        else
        {
            iconUIS.color = GodColors.GetColor(GodColor.WHITE);
        }
        ItemID = itemID;
    }
}
