/*
 * Renders one fighter slot. UpdateByData sets the portrait, the quality frame and the visibility
 * of parts right away, stores the data, and flags isChanged so the next Update draws stars, level
 * and the HP and MP bars. A null fighter hides the stars, bars and level container and returns
 * early, leaving the previous icon and FighterInfo in place.
 */
using UnityEngine;
using bralania.god.fighter;
using bralania.god.common;
using System.Collections.Generic;
using bralania.god.basal;

class ExpeditionFighterItemController : MonoBehaviour
{
    public GameObject bg;
    public GameObject icon;
    public GameObject qualityIcon;
    public GameObject levelLabel;
    public GameObject starContainer;
    public GameObject star;
    public GameObject hpbar;
    public GameObject mpbar;

    public GameObject levelCon;

    private List<GameObject> starList;

    private bool isChanged;
    private UIGrid starGrid;
    private UISlider hpBarUS;
    private UISlider mpBarUS;

    // Use this for initialization
    void Start()
    {
        starGrid = starContainer.GetComponent<UIGrid>();
        hpBarUS = hpbar.GetComponent<UISlider>();
        mpBarUS = mpbar.GetComponent<UISlider>();
    }

    /// <summary>
    /// Drawing is deferred to Update so it still works when UpdateByData is called before Start has
    /// cached starGrid and the sliders.
    /// </summary>
    void Update()
    {
        if (isChanged)
        {
            isChanged = false;
            starList = GodUnityUtil.GetShowGameObjectList(star, FighterInfo.Star, starList, starContainer, false);
            starGrid.Reposition();
            GodUnityUtil.SetLabelText(levelLabel, FighterInfo.Level.ToString(), GodColor.WHITE, UILabel.Effect.Shadow);

            if (hpbar != null)
            {
                // Multiplying by 1.0f keeps the ratio fractional if HP values are integers. For
                // example, HP 300 of MaxHP 1200 gives 0.25 instead of 0.
                hpBarUS.value = 1.0f * FighterInfo.HP / FighterInfo.MaxHP;
            }
            if (mpbar != null)
            {
                // A fighter with zero HP shows an empty MP bar whatever its MP value is.
                if (FighterInfo.HP.Equals(0))
                {
                    mpBarUS.value = 0;
                }
                else
                {
                    mpBarUS.value = 1.0f * FighterInfo.MP / FighterInfo.MaxMP;
                }

            }

        }
    }

    public void UpdateByData(FighterInfo fighterInfo)
    {

        starContainer.SetActive(fighterInfo != null);
        if (hpbar != null)
        {
            hpbar.SetActive(fighterInfo != null);
        }
        if (mpbar != null)
        {
            mpbar.SetActive(fighterInfo != null);
        }
        levelCon.SetActive(fighterInfo != null);
        if (fighterInfo == null)
        {
            return;
        }

        var iconUIS = icon.GetComponent<UISprite>();
        iconUIS = God.IconManager.GetUIIcon(iconUIS, fighterInfo.ItemID);
        //----更改品质-----
        var fighterQuality = fighterInfo.FighterQuality;
        // The quality enum's name is lowercased to build sprite names.
        var fighterQualityIndex = Enums.GetName(fighterQuality).ToLower();
        // The six base qualities use "fighter_<name>" as the frame and hide the overlay icon. Any
        // other name must contain an underscore. The frame then uses the text before the first
        // underscore and the overlay shows the full name. For example, "a_b" gives frame
        // "fighter_a" and icon "fighter_a_b".
        if (fighterQuality == FighterQuality.WHITE || fighterQuality == FighterQuality.GREEN || fighterQuality == FighterQuality.BLUE || fighterQuality == FighterQuality.PURPLE || fighterQuality == FighterQuality.ORANGE || fighterQuality == FighterQuality.GOLD)
        {
            //底图
            //--底图
            bg.GetComponent<UISprite>().spriteName = "fighter_" + fighterQualityIndex;
            qualityIcon.SetActive(false);

        }
        else
        {
            bg.GetComponent<UISprite>().spriteName = "fighter_" + fighterQualityIndex.Substring(0, fighterQualityIndex.IndexOf("_"));
            qualityIcon.SetActive(true);
        }


        // Set for every quality, but it is only visible for the non-base ones.
        qualityIcon.GetComponent<UISprite>().spriteName = "fighter_" +  fighterQualityIndex;

        //---更改数据----
        this.FighterInfo = fighterInfo;



        //---让下一帧更新----
        isChanged = true;
    }

    public FighterInfo FighterInfo { get; private set; }
}
