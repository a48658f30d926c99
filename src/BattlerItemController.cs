/*
 * Fills one fighter's result card after a battle. UpdateByData stores the battler and result and
 * raises a flag, and the next Update sets the quality frame, icon, level, stars and experience bar
 * from the owned fighter's data. When the result has experience for the battler's type, HOTween
 * animates the bar from the old experience through each level gained. Each full-bar tween calls
 * OnComplete, which empties the bar and floats an upgrade icon upward. Star objects are pooled in
 * starList: earlier ones are reused and the surplus is hidden.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Holoville.HOTween;
using bralania.god.basal;
using bralania.god.common;
using bralania.god.fighter;
using bralania.god.battlestage;


public class BattlerItemController : MonoBehaviour
{
    public GameObject bg;

    public GameObject icon;

    public GameObject qualityIcon;

    public GameObject levelLabel;

    public GameObject starGrid;

    public GameObject star;

    public GameObject expBar;

    public GameObject expLabel;

    public GameObject upgradeIcon;

    private GameObject upgradeItem;

    private List<GameObject> starList;

    private StageBattler battler;

    private BattleResult result;

    /// <summary>
    /// Set by UpdateByData and cleared at the start of the next Update, so the card is refreshed
    /// once for each call.
    /// </summary>
    private bool changed;

    /// <summary>
    /// Length in seconds of each bar tween; tweens in a row are spaced by deltaTime + 0.1, which is
    /// 0.3 s.
    /// </summary>
    private float deltaTime = .2f;

    void Start()
    {
        this.starList = new List<GameObject>();
        // The star template is itself the first pooled star.
        starList.Add(star);
    }

    void Update()
    {
        if (changed)
        {
            changed = false;
            FighterModel fighterModel = battler.Model;
            Fighter fighter = DomainUtil.FighterOwner.GetFighter(fighterModel.ItemID);
            FighterQuality quality = fighter.Quality;
            string sName = Enums.GetName(quality).ToLower();
            // The six listed qualities use their own name for the frame and hide qualityIcon. Any
            // other name is cut at its first underscore for the frame, so a name of the form
            // base_suffix gives fighter_base, and qualityIcon shows the full name.
            if (quality == (FighterQuality.WHITE) || quality == (FighterQuality.GREEN)
                || quality == (FighterQuality.BLUE) || quality == (FighterQuality.PURPLE)
                || quality == (FighterQuality.ORANGE) || quality == (FighterQuality.GOLD))
            {
                bg.GetComponent<UISprite>().spriteName = "fighter_" + sName;
                qualityIcon.SetActive(false);
            }
            else
            {
                bg.GetComponent<UISprite>().spriteName = "fighter_" + sName.Substring(0, sName.IndexOf("_"));
                qualityIcon.SetActive(true);
            }

            qualityIcon.GetComponent<UISprite>().spriteName = "fighter_" + sName;

            UISprite icon = this.icon.GetComponent<UISprite>();
            icon = God.IconManager.GetUIIcon(icon, this.battler.ItemID);

            // 显示等级
            GodUnityUtil.SetLabelText(levelLabel, fighter.Level.ToString(), UILabel.Effect.Shadow);

            // 显示星级
            GameObject starItem;
            Transform starTrans;
            UIGrid starUIGrid = starGrid.GetComponent<UIGrid>();
            int starCntCurr = starList.Count;
            // Reuses pooled stars up to the current pool size and clones the template for the
            // rest.
            for (int i = 0; i < fighter.Star; i++)
            {
                if (i < starCntCurr)
                {
                    starItem = starList[i];
                }
                else
                {
                    starItem = Instantiate(star) as GameObject;
                    starList.Add(starItem);
                }
                starItem.SetActive(true);
                starTrans = starItem.transform;
                starUIGrid.AddChild(starTrans);
                starTrans.localScale = Vector3.one;
            }

            // Stars beyond the fighter's count stay in the pool but are hidden.
            for (int i = fighter.Star; i < starList.Count; i++)
            {
                starList[i].SetActive(false);
            }
            starUIGrid.Reposition();

            // Shows the current fraction; when experience was gained, this is replaced below by
            // the animated path from the old value.
            this.expBar.GetComponent<UIProgressBar>().value = (float)fighter.Exp / (float)fighter.MaxExp;
            // LORD is the default, and any fighter type besides the three checked keeps it.
            ExpType expType = ExpType.LORD;
            // get exp type
            if (battler.FighterType == FighterType.LORD)
            {
                expType = ExpType.LORD;
            }
            else if (battler.FighterType == FighterType.GENERAL)
            {
                expType = ExpType.GENERAL;
            }
            else if (battler.FighterType == FighterType.TOTEM)
            {
                expType = ExpType.TOTEM;
            }

            long expValue = 0;
            // A missing award for this type leaves expValue at 0, and the label is hidden.
            if (result.GetExpAward(expType) != null)
            {
                expValue = result.GetExpAward(expType).Num;
            }

            if (expValue > 0)
            {
                // 播放经验增加的音乐
                God.AudioManager.PlayAudio("Common_exp", true);

                expLabel.SetActive(true);

                int level = fighter.OldLevel;
                // A fighter already at top level with full old experience gets only the text;
                // return ends this Update without animating.
                if (level == fighter.TopLevel && fighter.OldExp >= fighterModel.GetMaxExp(level))
                {
                    // 如果已经满级并且经验是满的，则直接提示经验满了
                    GodUnityUtil.SetLabelText(this.expLabel, "经验已满！", UILabel.Effect.Shadow);
                    return;
                }

                GodUnityUtil.SetLabelText(this.expLabel, "EXP+" + expValue, UILabel.Effect.Shadow);

                int delay = 0;

                UIProgressBar widget = expBar.GetComponent<UIProgressBar>();
                // The animation starts from the old experience fraction at the old level.
                widget.value = (float)fighter.OldExp / (float)fighterModel.GetMaxExp(level);
                long expRemain = fighter.OldExp + expValue;
                TweenParms parms = new TweenParms();

                // Each full level used up adds a tween to 1.0, delayed one step later than the one
                // before. For example, with old experience 80, an award of 150 and 100 needed per
                // level, 230 becomes 130 at the next level and then 30, giving tweens at 0 s and
                // 0.3 s and a final tween at 0.6 s.
                while (expRemain >= fighterModel.GetMaxExp(level) && level < fighter.TopLevel)
                {
                    expRemain -= fighterModel.GetMaxExp(level);
                    level++;
                    parms.Prop("value", 1.0f);
                    parms.Delay(delay * (deltaTime + 0.1f));
                    parms.OnComplete(this.OnComplete);
                    HOTween.To(widget, deltaTime, parms);
                    delay++;
                }

                // At top level, the leftover experience is capped at MaxExp, so the bar ends full.
                if (level == fighter.TopLevel && expRemain > fighter.MaxExp)
                {
                    expRemain = fighter.MaxExp;
                }

                parms = new TweenParms();
                // With no leftover experience there is no final tween, and the bar stays at the 0
                // set by the last OnComplete.
                if (expRemain > 0)
                {
                    parms.Prop("value", (float)expRemain / (float)fighter.MaxExp);
                    parms.Delay(delay * (deltaTime + 0.1f));
                    HOTween.To(widget, deltaTime, parms);
                }
            }
            else
            {
                expLabel.SetActive(false);
            }
        }
    }

    public void UpdateByData(StageBattler battler, BattleResult result)
    {
        this.battler = battler;
        this.result = result;
        this.changed = true;
    }

    /// <summary>
    /// Runs at the end of each level-up tween. It empties the bar so the next fill starts from
    /// zero, then clones the upgrade icon and moves it from y 60 to y 90 over 0.5 s.
    /// </summary>
    private void OnComplete()
    {
        UIProgressBar widget = expBar.GetComponent<UIProgressBar>();
        widget.value = 0f;
        this.upgradeItem = Instantiate(upgradeIcon) as GameObject;
        GodUnityUtil.AddChildAndReset(upgradeItem, base.gameObject);
        upgradeItem.SetActive(true);
        Vector3 pos = upgradeItem.transform.localPosition;
        pos.y = 60f;
        upgradeItem.transform.localPosition = pos;
        pos.y = 90f;
        TweenParms parms = new TweenParms();
        parms.Prop("localPosition", pos);
        parms.OnComplete(this.OnShowUpgradeIconComplete, upgradeItem);
        HOTween.To(upgradeItem.transform, .5f, parms);
    }

    /// <summary>
    /// The icon arrives as the first tween parameter; it is handed to God.AS only when upgradeItem
    /// already points to a newer icon.
    /// </summary>
    private void OnShowUpgradeIconComplete(TweenEvent args)
    {
        GameObject obj = (GameObject)((object[])args.parms)[0];
        if (obj != upgradeItem)
        {
            God.AS.Back(obj);
        }
    }

}
