/*
 * Fills one fighter card with a portrait, quality frame and badge, stars, level, tip dot, adept
 * and name. UpdateByData does all the work directly and caches each component on first use.
 * redPoint, fightAdept and nameLabel are optional and are skipped when unset.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using bralania.god.basal;
using bralania.god.common;
using bralania.god.fighter;

class WareFighterItemController : MonoBehaviour
{
    public GameObject bg;
    public GameObject qualityIcon;
    public GameObject icon;
    public GameObject starGrid;
    public GameObject star;
    public GameObject levelLabel;
    public GameObject selectIcon;
    public GameObject redPoint;
    public GameObject fightAdept;
    public GameObject nameLabel;

    private List<GameObject> starItemList;
    private UISprite sprite;
    private UISprite bgUIS;
    private UISprite qualityIconUIS;
    private UISprite fightAdeptUIS;
    private UIGrid starUIGrid;

    public Fighter Fighter
    {
        private set;
        get;
    }

    public void UpdateByData(Fighter data)
    {
        // The portrait is reloaded only on first use or when the avatar ID differs; the check
        // reads the previous Fighter, so it must run before Fighter is reassigned.
        if (Fighter == null || Fighter.AvatarID != data.AvatarID)
        {
            if (sprite == null)
            {
                sprite = icon.GetComponent<UISprite>();
            }
            sprite = God.IconManager.GetUIIcon(sprite, data.ItemID);
        }

        FighterQuality quality = data.Quality;
        string qualityName = Enums.GetName(quality).ToLower();
        if (bgUIS == null)
        {
            bgUIS = bg.GetComponent<UISprite>();
        }
        // The six plain qualities use their own frame and hide the badge. Any other quality uses
        // the frame named by the text before the first underscore and shows the badge for the full
        // name; for example, a name "abc_2" gives frame "fighter_abc" and badge "fighter_abc_2".
        if (quality == FighterQuality.WHITE || quality == FighterQuality.GREEN || quality == FighterQuality.BLUE || quality == FighterQuality.PURPLE || quality == FighterQuality.ORANGE || quality == FighterQuality.GOLD)
        {
            bgUIS.spriteName = "fighter_" + qualityName;
            qualityIcon.SetActive(false);
        }
        else
        {
            bgUIS.spriteName = "fighter_" + qualityName.Substring(0, qualityName.IndexOf("_"));
            qualityIcon.SetActive(true);
        }
        if (qualityIconUIS == null)
        {
            qualityIconUIS = qualityIcon.GetComponent<UISprite>();
        }
        qualityIconUIS.spriteName = "fighter_" + qualityName;

        Fighter = data;

        starItemList = GodUnityUtil.GetShowGameObjectList(star, Fighter.Star, starItemList, starGrid, false);
        if (starUIGrid == null)
        {
            starUIGrid = starGrid.GetComponent<UIGrid>();
        }
        starUIGrid.Reposition();

        GodUnityUtil.SetLabelText(levelLabel, Fighter.Level.ToString(), GodColor.WHITE, UILabel.Effect.Shadow);

        if (redPoint != null)
        {
            redPoint.SetActive(data.HasWareTips());
        }

        if (fightAdept != null)
        {
            // Lords show no adept icon.
            fightAdept.SetActive(!data.IsLord());
            if (fightAdeptUIS == null)
            {
                fightAdeptUIS = fightAdept.GetComponent<UISprite>();
            }
            fightAdeptUIS.spriteName = Enums.GetName(data.Adept).ToLower();
        }

        if (nameLabel != null)
        {
            GodUnityUtil.SetLabelText(nameLabel, data.Name, FighterQualitys.GetGodColor(quality), UILabel.Effect.Shadow);
            // The name's x position follows the adept icon: -28 when it is shown, and -53 for
            // lords, who have none.
            if (!data.IsLord())
            {
                nameLabel.transform.localPosition = new Vector3(-28, -71f, 0);
            }
            else
            {
                nameLabel.transform.localPosition = new Vector3(-53, -71f, 0);
            }
        }
    }

    public void ShowSelectIcon(bool b)
    {
        selectIcon.SetActive(b);
    }
}
