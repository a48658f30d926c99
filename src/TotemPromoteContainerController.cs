/*
 * Shows the promotion panel for one fighter. It covers power as digit sprites, a star row, current
 * and next quality frames, quality and star costs, and red points for available actions.
 * UpdateByData stores the fighter and sets a flag. Update then rebuilds everything once and
 * compares quality with the previous value to decide on the effect. Buttons send quality or star
 * upgrades to FighterService or open tip, confirm or chip boxes. Ability-change events become
 * queued bubble texts, and a successful star upgrade hides the newest star until pop box 50
 * closes.
 */
using bralania.god.basal;
using bralania.god.common;
using bralania.god.fighter;
using bralania.god.main;
using bralania.god.server;
using Holoville.HOTween;
using System;
using System.Collections.Generic;
using UnityEngine;

public class TotemPromoteContainerController : MonoBehaviour
{
 
    /// <summary>
    /// A UIGrid whose digit children are thrown away and rebuilt on every refresh.
    /// </summary>
    public GameObject powerNumContainer;
    /// <summary>
    /// 数字图标
    /// </summary>
    public GameObject powerNumIcon;
  

    /// <summary>
    /// 图标容器
    /// </summary>
    public GameObject icon;

    /// <summary>
    /// 星容器
    /// </summary>
    public GameObject starContainer;

    /// <summary>
    /// 星项
    /// </summary>
    public GameObject starItem;


 
    public GameObject curBg;

    /// <summary>
    /// 当前图标
    /// </summary>
    public GameObject curIcon;

    /// <summary>
    /// 当前品阶图标
    /// </summary>
    public GameObject curQualityIcon;

    /// <summary>
    /// 下一品阶图标
    /// </summary>
    public GameObject nextQualityIcon;

   
    public GameObject nextBg;

    /// <summary>
    /// 下一图标
    /// </summary>
    public GameObject nextIcon;

    
    public GameObject costIcon;


    /// <summary>
    /// 价格
    /// </summary>
    public GameObject costLabel;

    /// <summary>
    /// 名称label
    /// </summary>
    public GameObject nameLabel;

  
    public GameObject chipBar;

   
    public GameObject chipLabel;

 
    public GameObject qualityContainer;

   
    public GameObject maxQualityContainer;

    /// <summary>
    /// 冒泡气泡
    /// </summary>
    public GameObject bubbleLabel;

    /// <summary>
    /// 进阶红点
    /// </summary>
    public GameObject upgradeRedPoint;

    /// <summary>
    /// 升星红点
    /// </summary>
    public GameObject riseUpgradePoint;

 
    public GameObject effect;

    /// <summary>
    /// 冒泡描述
    /// </summary>
    Queue<String> bubbleInfoQueue = new Queue<String>();

    /// <summary>
    /// 气泡时间
    /// </summary>
    int bubbleTime;


    /// <summary>
    /// 之前的品阶
    /// </summary>
    private FighterQuality oldQuality = FighterQuality.WHITE;

    /// <summary>
    /// 战力数字
    /// </summary>
    private List<GameObject> powerNumIconList;

    /// <summary>
    /// 星项表
    /// </summary>
    private List<GameObject> starItemList;

    private Fighter fighter;
    /// <summary>
    /// UpdateByData sets this flag and the refresh in Update clears it first, so several updates in
    /// one frame cause one rebuild.
    /// </summary>
    private bool changed;

    /// <summary>
    /// A successful star upgrade response sets this flag. The next Update consumes it by hiding the
    /// star at index Star - 1.
    /// </summary>
    private bool hideLastStar;

    private void Start()
    {
        // Starts empty, so the first refresh has no digits to release.
        powerNumIconList = new List<GameObject>();



        starItemList = new List<GameObject>();
        starItemList.Add(starItem);
        GameObject itemObj;
        Transform transform;
        UIGrid uiGrid = starContainer.GetComponent<UIGrid>();
        // Four clones plus the template give a row of five stars, which Update lights by index.
        for (int i = 0; i < 4; i++)
        {
            itemObj = GameObject.Instantiate(starItem) as GameObject;
            starItemList.Add(itemObj);
            transform = itemObj.transform;
            uiGrid.AddChild(transform);
            transform.localScale = Vector3.one;
        }
        uiGrid.Reposition();

    }

    private void OnEnable()
    {
        // Both handlers are added on enable and removed on disable, so a hidden panel neither
        // queues bubbles nor animates stars.
        FighterEventsEX.GetFighterEvents(God.Context).onFighterAbilityChanged.Add(FighterAbilityChangedHandler);
        MainEventsEx.GetMainEvents(God.Context).onRequestPopBoxClose.Add(RequestPopBoxCloseHandler);
    }

    private void OnDisable()
    {
        // Pending bubbles are discarded on disable instead of being shown after the next enable.
        bubbleInfoQueue.Clear();

        FighterEventsEX.GetFighterEvents(God.Context).onFighterAbilityChanged.Remove(FighterAbilityChangedHandler);
        MainEventsEx.GetMainEvents(God.Context).onRequestPopBoxClose.Remove(RequestPopBoxCloseHandler);
    }

    private void Update()
    {
        if (bubbleInfoQueue.Count > 0)
        {
            Transform transform;
            Vector3 position = new Vector3();
            // After 15 waiting frames one bubble is released and the counter is reset, so bubbles
            // appear 16 frames apart.
            bubbleTime++;
            if (bubbleTime > 15)
            {
                // Each bubble starts at (-125, -45) under this panel and rises to y 105 over two
                // seconds while fading to alpha 0. OnComplete then hides it and hands it to
                // God.AS.
                GameObject bubbleObject = GameObject.Instantiate(bubbleLabel) as GameObject;
                GodUnityUtil.AddChild(gameObject, bubbleObject);
                transform = bubbleObject.transform;
                transform.localScale = Vector3.one;
                position.x = -125;
                position.y = -45;
                position.z = 0;
                transform.localPosition = position;
                bubbleObject.SetActive(true);
                GodUnityUtil.SetLabelText(bubbleObject, bubbleInfoQueue.Dequeue(), UILabel.Effect.Shadow);

                TweenParms parms = new TweenParms();
                position.y = 105;
                parms.Prop("localPosition", position);
                parms.OnComplete(OnComplete, bubbleObject);
                HOTween.To(transform, 2.0f, parms);

                parms = new TweenParms();
                parms.Prop("alpha", 0);
                HOTween.To(bubbleObject.GetComponent<UILabel>(), 2.0f, parms);
                bubbleTime = 0;
            }
        }

        if (changed)
        {
            changed = false;

            // Digits from the last refresh are hidden and handed to God.AS before new ones are
            // made, so the grid holds only the current number.
            foreach (GameObject obj in powerNumIconList)
            {
                obj.SetActive(false);
                God.AS.Back(obj);
            }
            powerNumIconList.Clear();

            // Makes one sprite per character of the power value. For example, 12345 gives five
            // copies named "1" to "5", each sized with MakePixelPerfect before the grid is
            // repositioned.
            char[] chars = fighter.Power.ToString().ToCharArray();
            UISprite sprite;
            GameObject itemObj;
            Transform transform;
            UIGrid uiGrid = powerNumContainer.GetComponent<UIGrid>();
            foreach (char c in chars)
            {
                // Digits are cloned from the hidden powerNumIcon, shown, and then have their sprite
                // renamed to the digit character.
                itemObj = GameObject.Instantiate(powerNumIcon) as GameObject;
                itemObj.SetActive(true);
                powerNumIconList.Add(itemObj);
                transform = itemObj.transform;
                uiGrid.AddChild(transform);
                transform.localScale = Vector3.one;

                sprite = itemObj.GetComponent<UISprite>();
                sprite.spriteName = c.ToString();
                sprite.MakePixelPerfect();

            }
            uiGrid.Reposition();

            // The avatar sprite name is "totem" followed by the fighter's AvatarID.
            icon.GetComponent<UISprite>().spriteName = "totem" + fighter.AvatarID;


            // Star i is lit when i is below fighter.Star, so Star 3 lights indices 0 to 2 and
            // hides 3 and 4.
            for (int i = 0; i < starItemList.Count; i++)
            {
                starItemList[i].SetActive(i < fighter.Star);
            }

            FighterQuality quality = fighter.Quality;

            // Below the owner's MaxQuality, the current-to-next comparison is shown. At the
            // maximum, the max-quality container replaces it.
            if (quality < DomainUtil.FighterOwner.MaxQuality)
            {
                qualityContainer.SetActive(true);
                maxQualityContainer.SetActive(false);
            }
            else
            {
                qualityContainer.SetActive(false);
                maxQualityContainer.SetActive(true);
            }

            // The effect plays only when the quality differs from the last refresh of the same
            // fighter object.
            if (!quality.Equals(oldQuality))
            {
                ShowEffect();
            }

            oldQuality = quality;

            string qualityStr = Enums.GetName(quality).ToLower();
            // The six base qualities use a plain frame and hide the overlay. Any other quality
            // name must contain an underscore: the frame uses the part before the first underscore
            // and the overlay uses the full name. For example, base_suffix gives fighter_base and
            // fighter_base_suffix. Without an underscore, Substring(0, -1) throws.
            if (quality == FighterQuality.WHITE ||
                quality == FighterQuality.GREEN ||
                quality == FighterQuality.BLUE ||
                quality == FighterQuality.PURPLE ||
                quality == FighterQuality.ORANGE ||
                quality == FighterQuality.GOLD)
            {
                curBg.GetComponent<UISprite>().spriteName = "fighter_" + qualityStr;
                curQualityIcon.SetActive(false);
            }
            else
            {
                curBg.GetComponent<UISprite>().spriteName = "fighter_" + qualityStr.Substring(0, qualityStr.IndexOf("_"));
                curQualityIcon.SetActive(true);
                curQualityIcon.GetComponent<UISprite>().spriteName = "fighter_" + qualityStr;
            }
            sprite = curIcon.GetComponent<UISprite>();
            sprite = God.IconManager.GetUIIcon(sprite, fighter.ItemID);

            //下一品阶操作
            quality = quality < DomainUtil.FighterOwner.MaxQuality ? quality + 1 : quality;
            // quality + 1 steps to the next enum value. At MaxQuality the current quality is shown
            // again as "next".
            qualityStr = Enums.GetName(quality).ToLower();
            if (quality == FighterQuality.WHITE ||
                quality == FighterQuality.GREEN ||
                quality == FighterQuality.BLUE ||
                quality == FighterQuality.PURPLE ||
                quality == FighterQuality.ORANGE ||
                quality == FighterQuality.GOLD)
            {
                nextBg.GetComponent<UISprite>().spriteName = "fighter_" + qualityStr;
                nextQualityIcon.SetActive(false);
            }
            else
            {
                nextBg.GetComponent<UISprite>().spriteName = "fighter_" + qualityStr.Substring(0, qualityStr.IndexOf("_"));
                nextQualityIcon.SetActive(true);
                nextQualityIcon.GetComponent<UISprite>().spriteName = "fighter_" + qualityStr;
            }
            // The next frame shows the same ItemID icon, so only its frame and overlay differ from
            // the current one.
            sprite = nextIcon.GetComponent<UISprite>();
            sprite = God.IconManager.GetUIIcon(sprite, fighter.ItemID);

            // When this cost is null, the cost icon and label keep whatever an earlier refresh
            // set.
            DemandResult demandResult = fighter.GetFirstUpgradeQualityGoodsCost();

            if (demandResult != null)
            {
                sprite = costIcon.GetComponent<UISprite>();
                sprite = God.IconManager.GetUIIcon(sprite, demandResult.GetItemID());

                // Shown as current/expect, for example 3/10, in white when satisfied and red
                // otherwise.
                if (demandResult.IsSatisfy())
                {
                    GodUnityUtil.SetLabelText(costLabel, demandResult.GetCurrentValue() + "/" + demandResult.GetExpectValue(), GodColor.WHITE, UILabel.Effect.Shadow);
                }
                else
                {
                    GodUnityUtil.SetLabelText(costLabel, demandResult.GetCurrentValue() + "/" + demandResult.GetExpectValue(), GodColor.RED, UILabel.Effect.Shadow);
                }
            }

            // quality was stepped for the next frame above, so it is read again from the fighter
            // for the name label.
            quality = fighter.Quality;
            GodUnityUtil.SetLabelText(nameLabel, fighter.Name + FighterQualitys.GetFighterQualityNumDesc(quality), 
                FighterQualitys.GetGodColor(quality), UILabel.Effect.Shadow);
            // At MaxStar the bar is full and a fixed text replaces the count. Below it, the bar
            // shows current over expected, so 30 of 50 gives 0.6. If the star cost is null, the
            // label and bar keep their earlier values.
            if (fighter.Star >= DomainUtil.FighterOwner.MaxStar)
            {
                GodUnityUtil.SetLabelText(chipLabel, "已到最高星", UILabel.Effect.Shadow);
                chipBar.GetComponent<UISlider>().value = 1;
            }
            else
            {
                demandResult = fighter.GetFirstUpStarGoodsCost();

                if (demandResult != null)
                {
                    GodUnityUtil.SetLabelText(chipLabel, demandResult.GetCurrentValue() + "/" + demandResult.GetExpectValue(), UILabel.Effect.Shadow);
                    chipBar.GetComponent<UISlider>().value = (float)demandResult.GetCurrentValue() / (float)demandResult.GetExpectValue();
                }

            }


            // Both red points are recomputed on every refresh.
            upgradeRedPoint.SetActive(CanUpgrade());
            riseUpgradePoint.SetActive(CanRise());
        }

        // This check runs after the refresh block, so when both happen in one frame the newest
        // star ends up hidden even though the loop above lit it.
        if(hideLastStar)
        {
            hideLastStar = false;

            // Requires Star of at least 1. The star stays hidden until RequestPopBoxCloseHandler
            // shows it again.
            GameObject obj = starItemList[fighter.Star - 1];
            obj.SetActive(false);
        }
    }

    private bool CanUpgrade()
    {
        // The level needed to upgrade from the current quality, compared below with the fighter's
        // own level.
        int playerLevel = DomainUtil.FighterOwner.GetUpgradeQualityLevel(fighter.Quality);

        DemandResult demandResult = fighter.GetFirstUpgradeQualityGoodsCost();
        if (demandResult != null)
        {
            // All three must hold: materials met, quality below MaxQuality, and fighter level at
            // least the required level. A null cost yields false.
            return demandResult.IsSatisfy() && fighter.Quality < DomainUtil.FighterOwner.MaxQuality && !(fighter.Level < playerLevel);
        }

        return false;
    }

    private bool CanRise()
    {
        DemandResult demandResult = fighter.GetFirstUpStarGoodsCost();

        // True only with a non-null, satisfied star cost and Star below MaxStar.
        return demandResult != null && demandResult.IsSatisfy() && fighter.Star < DomainUtil.FighterOwner.MaxStar;
    }

    public void UpdateByData(Fighter fighter)
    {
        // A null fighter is ignored and the panel keeps showing the previous one.
        if (fighter != null)
        {
            // Compared by reference. A different object resets oldQuality, so switching fighters
            // plays no effect, while the same object keeps it so a later quality change does.
            if (this.fighter == null || !ReferenceEquals(this.fighter, fighter))
            {
                this.oldQuality = fighter.Quality;
            }
            this.fighter = fighter;
            this.changed = true;
        }
    }

    public void UpgradeBtnClickHandler()
    {
        God.AudioManager.PlayAudio(GodAudioName.COMMON_CLICK, false);


        // Checks run in order: max quality first, then the required level. The request is sent
        // only when both pass; otherwise a 1.5-second tip box names the failed check.
        if (fighter.Quality < DomainUtil.FighterOwner.MaxQuality)
        {
            int level = DomainUtil.FighterOwner.GetUpgradeQualityLevel(fighter.Quality);

            if (fighter.Level >= level)
            {
                // On success, UpgradeQualityResponseCallback only plays the evolve sound.
                God.GetService<FighterService>().UpgradeQuality(fighter.ID, UpgradeQualityResponseCallback);
            }
            else
            {
                MainEventsEx.GetMainEvents(God.Context).onRequestTipBoxOpen.Trigger(this,
                    TipBoxArgs.Create("神兽" + level + "级后方可再次进阶", 1.5f));
            }
        }
        else
        {
            MainEventsEx.GetMainEvents(God.Context).onRequestTipBoxOpen.Trigger(this,
                    TipBoxArgs.Create("已达最高阶", 1.5f));
        }
    }

    public void RiseBtnClickHandler()
    {
        God.AudioManager.PlayAudio(GodAudioName.COMMON_CLICK, false);

        if (fighter.Star < DomainUtil.FighterOwner.MaxStar)
        {
            DemandResult demandResult = fighter.GetFirstUpStarGoodsCost();

            // The star cost must be non-null here. There are enough stones once the current value
            // reaches the expected one.
            if (demandResult.GetCurrentValue() >= demandResult.GetExpectValue())
            {
                Action sureCallback = new Action(sureHandler);
                // The gold figure in the confirm text comes from the separate resource cost. The
                // upgrade itself is sent only from sureHandler after the player confirms.
                DemandResult demandGold = fighter.GetFirstUpStarResCost();
                ConfirmBoxManager.GetInstance().OpenConfirmBox(ConfirmBoxType.DEFAULT_BOX, "进化需要消耗" + demandGold.GetExpectValue() + "金币\n是否进化?", sureCallback
                    );

            }
            else
            {
                MainEventsEx.GetMainEvents(God.Context).onRequestTipBoxOpen.Trigger(this,
                    TipBoxArgs.Create("灵魂石不够", 1.5f));
            }
        }
        else
        {
            MainEventsEx.GetMainEvents(God.Context).onRequestTipBoxOpen.Trigger(this,
                    TipBoxArgs.Create("已达最高星", 1.5f));
        }
    }

    public void AddBtnClickHandler()
    {
        God.AudioManager.PlayAudio(GodAudioName.COMMON_CLICK, false);

        // LoadChipBoxCallback fills the loaded box with the star cost and current Star, then opens
        // it as pop box 10000.
        God.AS.Load<GameObject>(FighterAssetBundleName.BASIC, "ChipBox", LoadChipBoxCallback);
    }

    private void LoadChipBoxCallback(GameObject obj)
    {
        obj.GetComponent<ChipBoxController>().UpdateByData(fighter.GetFirstUpStarGoodsCost(), fighter.Star);
        MainEventsEx.GetMainEvents(God.Context).onRequestPopBoxOpen.Trigger(this,
            new RequestPopBoxOpenArgs(10000, obj));
    }

    private void sureHandler()
    {
        God.GetService<FighterService>().UpgradeStar(fighter.ID, ResponseCallback);
    }
    private void UpgradeQualityResponseCallback(GodResponse response)
    {
        if (response.Succeed)
        {
            God.AudioManager.PlayAudio(GodAudioName.COMMON_EVOLVE, false);
        }
    }

    private void ResponseCallback(GodResponse response)
    {
        if (response.Succeed)
        {
            // Marks the newest star to be hidden on the next Update, ready for the scale-in when
            // pop box 50 closes.
            hideLastStar = true;

            God.AudioManager.PlayAudio(GodAudioName.COMMON_EVOLVE, false);
        }
    }

    private void FighterAbilityChangedHandler(bralania.core.EventInfo<FighterAbilityChangedArgs, object> info)
    {
        foreach (Ability ability in info.Args.GetAbilityList())
        {
            // CURE and CRIT_DAM_PCT values are divided by 100 and shown with a percent sign, so
            // 1500 reads "+ 15%". Other abilities show the raw value.
            if (ability.GetAbilityType() == FightAbility.CURE || ability.GetAbilityType() == FightAbility.CRIT_DAM_PCT)
            {
                bubbleInfoQueue.Enqueue(ability.GetDesc() + " + " + ability.GetValue() / 100 + "%");
            }
            else
            {
                bubbleInfoQueue.Enqueue(ability.GetDesc() + " + " + ability.GetValue());
            }
        }
    }

    private void OnComplete(TweenEvent args)
    {
        // The bubble registered in Update arrives as the first tween parameter.
        GameObject gameObj = (GameObject)args.parms[0];
        gameObj.SetActive(false);
        God.AS.Back(gameObj);
    }

    private void RequestPopBoxCloseHandler(bralania.core.EventInfo<RequestPopBoxCloseArgs, object> info)
    {
        int popId = info.Args.ID;

        // Only pop box 50 is handled. It relights the star at Star - 1 that the star upgrade left
        // hidden.
        if (popId == 50)
        {
            //强化成功了
            GameObject obj = starItemList[fighter.Star - 1];
            obj.SetActive(true);

            // The star is set to 2.5 times its size and, after a 0.2-second delay, tweened back to
            // 1 over 0.1 seconds.
            Vector3 localScale = obj.transform.localScale;
            localScale.x = 2.5f;
            localScale.y = 2.5f;
            localScale.z = 2.5f;
            obj.transform.localScale = localScale;
            localScale.x = 1f;
            localScale.y = 1f;
            localScale.z = 1f;

            TweenParms parms = new TweenParms();

            parms.Delay(0.2f);

            parms.Prop("localScale", localScale);

            HOTween.To(obj.transform, 0.1f, parms);
        }
    }
    private void ShowEffect()
    {
        // Skipped when no effect object is assigned or it has been destroyed.
        if (effect)
        {
            effect.GetComponent<UIEffectController>().Show(true);
        }
    }
}
