/*
 * Shows one fighter slot. UpdateByData fills it from a FighterInfo, setting the icon, the quality
 * background and marker, one star object per star, and the level. Reset returns it to an empty
 * white slot.
 */
using UnityEngine;
using bralania.god.fighter;
using bralania.god.common;
using bralania.god.basal;
using System;
using System.Collections.Generic;
using bralania.god.main;

class UnionFighterItemController : MonoBehaviour
{

    public GameObject bg;
    public GameObject qualityIcon;
    public GameObject icon;
    public GameObject starGrid;
    public GameObject star;
    public GameObject levelLabel;
    public GameObject levelCon;

    List<GameObject> starItemList;

    public FighterInfo FighterInfo { get; private set; }

    public void UpdateByData(FighterInfo data)
    {
        // The icon is reloaded only when no fighter was shown or the avatar id differs, and it is
        // loaded by the data's ItemID.
        if (FighterInfo == null || FighterInfo.GetAvatarID() != data.GetAvatarID())
        {
            var sprite=icon.GetComponent<UISprite>();
            sprite=God.IconManager.GetUIIcon(sprite, data.ItemID);
        }
        icon.SetActive(true);
        FighterQuality quality=(FighterQuality)data.FighterQuality;
        // The quality enum name is lowercased to build sprite names; for example, BLUE gives
        // "blue" and the background "fighter_blue".
        string qualityState=Enums.GetName(quality).ToLower();
        if(quality==FighterQuality.WHITE||quality==FighterQuality.GREEN
            ||quality==FighterQuality.BLUE||quality==FighterQuality.PURPLE
            ||quality==FighterQuality.ORANGE||quality==FighterQuality.GOLD)
        {
            bg.GetComponent<UISprite>().spriteName = "fighter_" + qualityState;
            qualityIcon.SetActive(false);
        }
        else
        {
            // For the other qualities, the background uses the name part before the first
            // underscore, while the marker below shows the full name. A name of the form x_y gives
            // the background fighter_x and the marker fighter_x_y.
            bg.GetComponent<UISprite>().spriteName = "fighter_" + qualityState.Substring(0,qualityState.IndexOf("_"));
            qualityIcon.SetActive(true);
        }
        qualityIcon.GetComponent<UISprite>().spriteName = "fighter_" + qualityState;
        FighterInfo = data;
        // Star objects are shown or created to match the fighter's Star count.
        starItemList = GodUnityUtil.GetShowGameObjectList(star, FighterInfo.Star, starItemList, starGrid,false);
        starGrid.GetComponent<UIGrid>().Reposition();

        levelLabel.SetLabelText(FighterInfo.Level.ToString(),GodColor.WHITE, UILabel.Effect.Shadow);
        // levelCon may be left unassigned, so it is null-checked here and in Reset.
        if(levelCon != null)
        {
            levelCon.SetActive(true);
        }
    }

    public void Reset()
    {
        // Clearing FighterInfo makes the next UpdateByData reload the icon.
        FighterInfo = null;
        icon.SetActive(false);
        bg.GetComponent<UISprite>().spriteName = "fighter_white";
        qualityIcon.GetComponent<UISprite>().spriteName = "fighter_white";
        
        starItemList = GodUnityUtil.GetShowGameObjectList(star, 0, starItemList, starGrid,false);
        starGrid.GetComponent<UIGrid>().Reposition();

        if (levelCon != null)
        {
            levelCon.SetActive(false);
        }
    }


    void Update()
    {
        // The star grid is repositioned every frame, not only when the stars change.
        starGrid.GetComponent<UIGrid>().Reposition();
    }
}
