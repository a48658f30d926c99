/*
 * Shows one fighter that can still be recruited. UpdateByData stores the model and sets a flag,
 * and Update redraws recruit progress, tint, star row, red point, adept mark and name from it.
 * Clicking either recruits through FighterService when the recruit cost is met or opens the chip
 * box with that cost.
 */
using bralania.god.basal;
using bralania.god.common;
using bralania.god.fighter;
using bralania.god.main;
using bralania.god.server;
using System;
using System.Collections.Generic;
using UnityEngine;

public class UnCallFighterItemController : MonoBehaviour
{
    public GameObject bg;
    public GameObject icon;
    public GameObject starContainer;
    /// <summary>
    /// 集星的星星
    /// </summary>
    public GameObject star;
    public GameObject numLabel;
    /// <summary>
    /// 集星数量足够的红点
    /// </summary>
    public GameObject redPoint;

    /// <summary>
    /// 武力/策略标记
    /// </summary>
    public GameObject fightAdept;

    /// <summary>
    /// 名字
    /// </summary>
    public GameObject nameLabel;

    /// <summary>
    /// Starts with the template star and grows in Update when InitStar exceeds its size. Objects
    /// are reused and never removed.
    /// </summary>
    private List<GameObject> starList;


    private FighterModel model;
    private bool changed;

    private void Start()
    {
        starList = new List<GameObject>();
        starList.Add(star);

    }

    private void Update()
    {
        if (changed)
        {
            changed = false;

            DemandResult demandResult = model.GetFirstRecruitGoodsCost();

            // One satisfied flag drives the tint, the label and the red point. When it is met, the
            // label shows a fixed text in gold; otherwise it shows current/expect in white.
            ChangeGrey(demandResult.IsSatisfy());
            if (demandResult.IsSatisfy())
            {
                GodUnityUtil.SetLabelText(numLabel, "可召唤", GodColor.GOLD, UILabel.Effect.Shadow);
            }
            else
            {
                GodUnityUtil.SetLabelText(numLabel, demandResult.GetCurrentValue() + "/" + demandResult.GetExpectValue(), GodColor.WHITE, UILabel.Effect.Shadow);
            }


            GameObject obj;
            Transform transform;
            UIGrid uiGrid = starContainer.GetComponent<UIGrid>();
            // count is taken before cloning, so the hide loop only walks stars that already
            // existed. For example, with 5 stars, InitStar 3 shows 0 to 2 and hides 3 and 4, while
            // InitStar 6 clones one more and hides none.
            int count = starList.Count;
            for (int i = 0; i < model.InitStar; i++)
            {
                if (i < count)
                {
                    obj = starList[i];
                }
                else
                {
                    obj = GameObject.Instantiate(star) as GameObject;
                    starList.Add(obj);
                }
                obj.SetActive(true);
                transform = obj.transform;
                // Every shown star is added to the grid again on each refresh, not only new
                // clones.
                uiGrid.AddChild(transform);
                transform.localScale = Vector3.one;

            }

            for (int i = model.InitStar; i < count; i++)
            {
                starList[i].SetActive(false);
            }

            uiGrid.Reposition();

            redPoint.SetActive(demandResult.IsSatisfy());

            fightAdept.GetComponent<UISprite>().spriteName = Enums.GetName(model.Adept).ToLower();

            GodUnityUtil.SetLabelText(nameLabel, model.Name, FighterQualitys.GetGodColor(model.Quality), UILabel.Effect.Shadow);
        }
    }

    private void OnClick()
    {
        DemandResult demandResult = model.GetFirstRecruitGoodsCost();

        if (demandResult != null && demandResult.IsSatisfy())
        {
            // Recruit is sent with a null callback. Any other state, including a null cost, opens
            // the chip box instead.
            God.GetService<FighterService>().Recruit(model.ItemID, null);
        }
        else
        {
            God.AS.Load<GameObject>(FighterAssetBundleName.BASIC, "ChipBox", LoadChipBoxCallback);
        }

    }

    public void UpdateByData(FighterModel model)
    {
        if (this.model == null || this.model.ItemID != model.ItemID)
        {
            UISprite sprite = icon.GetComponent<UISprite>();
            sprite = God.IconManager.GetUIIcon(sprite, model);
        }

        this.model = model;
        this.changed = true;
    }

    private void LoadChipBoxCallback(GameObject obj)
    {
        // Passes 0 as the star value, where the promotion panel passes the fighter's Star.
        obj.GetComponent<ChipBoxController>().UpdateByData(model.GetFirstRecruitGoodsCost(), 0);
        MainEventsEx.GetMainEvents(God.Context).onRequestPopBoxOpen.Trigger(this,
            new RequestPopBoxOpenArgs(10000, obj)
            );
    }

    /// <summary>
    /// 变灰
    /// </summary>
    /// <param name="value">true代表变灰</param>
    private void ChangeGrey(bool value)
    {
        Color color;
        if (value)
        {
            // 12.5f / 25 is 0.5, giving mid grey with alpha 1 when value is true; false gives
            // black. Either colour goes to the background, every star in starList and the icon.
            color = new Color(12.5f / 25, 12.5f / 25, 12.5f / 25);
        }
        else
        {
            color = Color.black;
        }
        bg.GetComponent<UISprite>().color = color;
        foreach (GameObject star in starList)
        {
            star.GetComponent<UISprite>().color = color;
        }

        icon.GetComponent<UISprite>().color = color;
    }
}
