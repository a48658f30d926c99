/*
 * Draws a fighter portrait: the item icon sits over a background sprite chosen from the fighter's
 * quality, and an extra quality badge appears for qualities beyond the six plain colours. The
 * whole container is scaled uniformly.
 */
using bralania.god.basal;
using bralania.god.common;
using bralania.god.package;
using System;
using UnityEngine;

internal class DetailsFighterIconController : MonoBehaviour
{
    public GameObject bg;
    public GameObject qualityIcon;
    public GameObject icon;
    public GameObject container;

    public void SetIcon(DetailsFighterInfo info, float scale = 1.0F)
    {
        FighterQuality quality = info.FighterQuality;
        string qualityName = Enums.GetName(quality).ToLower();

        // The six plain colour qualities use their own lowercase name as the background sprite and
        // hide the badge.
        if (quality == FighterQuality.WHITE ||
            quality == FighterQuality.GREEN ||
            quality == FighterQuality.BLUE ||
            quality == FighterQuality.PURPLE ||
            quality == FighterQuality.ORANGE ||
            quality == FighterQuality.GOLD)
        {
            bg.GetComponent<UISprite>().spriteName = "fighter_" + qualityName;
            qualityIcon.SetActive(false);
        }
        else
        {
            // For any other quality, the background uses the part of the lowercase name before the
            // first underscore. For example, a name of the form x_y gives background fighter_x,
            // and the badge below shows fighter_x_y.
            bg.GetComponent<UISprite>().spriteName = "fighter_" + qualityName.Substring(0, qualityName.IndexOf("_"));
            qualityIcon.SetActive(true);
        }
        qualityIcon.GetComponent<UISprite>().spriteName = "fighter_" + qualityName;
        UISprite itemIcon = icon.GetComponent<UISprite>();
        itemIcon = God.IconManager.GetUIIcon(itemIcon, info.FighterModel.ItemID);
        container.transform.localScale = new Vector3(scale, scale, scale);
    }
}
