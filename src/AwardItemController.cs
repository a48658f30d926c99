/*
 * Shows one award as an icon followed by a green count label, and sizes its own widget to fit
 * both. Assigning the Award property redraws everything. SetIcon picks the sprite by award kind.
 * UpdateWH then makes the widget as tall as the taller of icon and label and aligns the two.
 * Finally the optional ResetPositionCallback lets an owning list re-lay out its items. Width is
 * computed on demand from the icon and label widths plus a fixed gap.
 */
using UnityEngine;
using bralania.god.basal;
using bralania.god.common;
using bralania.god.main;
using bralania.god.package;

internal class AwardItemController : MonoBehaviour
{
    public GameObject awardNum;
    public GameObject awardIcon;

    private Award award;
    private UIAtlas atlas;

    private void Awake()
    {
        // Set once at startup, because UpdateAward only writes the text and shadow effect and
        // never touches this flag.
        awardNum.GetComponent<UILabel>().applyGradient = false;
    }

    public Award Award
    {
        private get { return award; }
        set { award = value; UpdateAward(); }
    }

    private void UpdateAward()
    {
        SetIcon();
        GodUnityUtil.SetLabelText(awardNum, "[00ff00]" + award.Num + "[-]", UILabel.Effect.Shadow);
    }

    private void SetIcon()
    {
        var spr = awardIcon.GetComponent<UISprite>();
        // The atlas found on the prefab sprite is cached on first use and put back before every
        // update. Resource and exp sprite names set below are then looked up in that atlas, even
        // if an earlier icon call changed it.
        if (atlas == null)
            atlas = spr.atlas;
        spr.atlas = atlas;
        if (Award.IsGoods)
            God.IconManager.GetUIIcon(spr, Award.ItemID);
        else if (Award.IsEquip)
            God.IconManager.GetUIIcon(spr, Award.GetModel<EquipModel>().GetRelatedModel().ItemID);
        else if (Award.IsResource)
            spr.spriteName = "ResourceIcon" + Award.ItemID;
        else if (Award.IsExp)
            spr.spriteName = "ExpIcon" + Award.ItemID;

        awardIcon.transform.localScale = new Vector2(GetScale(), GetScale());
        
        UpdateWH();
        if (ResetPositionCallback != null)
            ResetPositionCallback();
    }

    private void UpdateWH()
    {
        int iconH = System.Convert.ToInt32(awardIcon.GetComponent<UISprite>().height * GetScale());
        int labelH = awardNum.GetComponent<UILabel>().height;
        Height = iconH > labelH ? iconH : labelH;

        // Example: an icon 60 high and a label 24 high give Height 60. The icon sits at y 0, and
        // the label at y (24-60)/2 = -18 after integer division.
        awardIcon.transform.localPosition = new Vector2(0, (Height - iconH) / 2);
        awardNum.transform.localPosition = new Vector2(awardIcon.GetComponent<UISprite>().width * GetScale(), (labelH - Height) / 2);

    }

    public System.Action ResetPositionCallback { private get; set; }

    public int Width
    {
        get
        {
            int iconW = System.Convert.ToInt32(awardIcon.GetComponent<UISprite>().width * GetScale());
            int labelW = awardNum.GetComponent<UILabel>().width;
            // Example: an icon 60 wide and a label 40 wide give 115, including the fixed gap of
            // 15.
            return iconW + labelW + 15;
        }
    }

    private float GetScale()
    {
        return 1f;
    }

    public int Height
    {
        // Reads and writes the UIWidget on this same GameObject, so that component must be
        // present.
        get { return gameObject.GetComponent<UIWidget>().height; }
        private set { gameObject.GetComponent<UIWidget>().height = value; }
    }
}
