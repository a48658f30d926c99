/*
 * Runs one skill entry in a list. UpdateByData stores the skill and sets a flag, and the next
 * Update redraws the level, cost, upgrade button and hint text from it, so several updates in one
 * frame cause one redraw. Clicking the icon loads a tips panel and asks for a message box beside
 * the icon. Upgrades go through UpgradeSkillManager, whose callback plays an effect and queues the
 * skill's bubble texts. Update then releases those texts one at a time as rising, fading labels.
 * While enabled, the item also listens for guide operations and can start an upgrade by itself.
 */
using bralania.god.basal;
using bralania.god.common;
using bralania.god.fighter;
using bralania.god.main;
using bralania.god.server;
using bralania.god.skill;
using Holoville.HOTween;
using System;
using System.Collections.Generic;
using UnityEngine;

public class SkillItemController : MonoBehaviour
{
    public GameObject iconContainer;
    public GameObject iconBg;

 
    public GameObject icon;

  
    public GameObject nameLabel;

   
    public GameObject levelLabel;

   
    public GameObject infoLabel;

    
    public GameObject costContainer;

    
    public GameObject costLabel;

  
    public GameObject upgradeBtn;

   
    public GameObject effect;

   
    public GameObject bubbleLabel;

    private SimpleSkill skill;
    /// <summary>
    /// UpdateByData sets this flag and Update clears it. The redraw reads skill, so this flag must
    /// only be set after a skill has been given.
    /// </summary>
    private bool changed;

    //冒泡描述
    private Queue<String> bubbleDescQueue;
    /// <summary>
    /// Counts frames while bubbles are waiting. A bubble is released once the count passes 15, so
    /// queued texts appear 16 frames apart.
    /// </summary>
    private int bubbleTime;
  
    private void Start()
    {
        UIEventListener.Get(iconContainer).onClick = IconContainerClickHandler;
    
    }

  
    private void OnEnable()
    {
        // The queue is recreated on every enable, so bubbles still queued when the item was
        // disabled are dropped.
        bubbleDescQueue = new Queue<String>();
        // The guide handler is added on enable and removed on disable, so a hidden item ignores
        // guide operations.
        MainEventsEx.GetMainEvents(God.Context).onGuideOperate.Add(GuideOperateHandler);
    }

    
    private void OnDisable()
    {
        MainEventsEx.GetMainEvents(God.Context).onGuideOperate.Remove(GuideOperateHandler);
    }

    private void Update()
    {
        if (changed)
        {
            changed = false;
            // Level 0 means the skill is still locked. The else branch shows its unlock text in
            // red and hides the level, button and cost.
            if (skill.Level > 0)
            {
                GodUnityUtil.SetLabelText(levelLabel, GodUnityUtil.GetAndSetColorStr("Lv:", GodColor.YELLOW) + skill.Level, GodColor.WHITE, UILabel.Effect.Shadow);
                levelLabel.SetActive(true);
                upgradeBtn.SetActive(true);

                DemandResult demandResult = skill.UpgradeCoinCost;
                // The expected coin amount is always written. Only its colour tells whether it is
                // met: orange if so, red if not.
                if (demandResult.IsSatisfy())
                {
                    GodUnityUtil.SetLabelText(costLabel, demandResult.GetExpectValue().ToString(), GodColor.ORANGE, UILabel.Effect.Shadow);

                }
                else
                {
                    GodUnityUtil.SetLabelText(costLabel, demandResult.GetExpectValue().ToString(), GodColor.RED, UILabel.Effect.Shadow);
                }

                // The level gate uses the currently selected fighter's level.
                int playerLevel = DomainUtil.FighterOwner.SelectedFighter.Level;

                // Example: a required level of 20 with a fighter at level 18 disables the button,
                // shows the requirement with 20 in red and hides the cost. At level 20 or above,
                // the button is enabled and the cost is shown.
                if (skill.GetSatisfyLevel() > playerLevel)
                {

                    upgradeBtn.GetComponent<UIButton>().isEnabled = false;

                    String info = String.Empty;
                    // The prefix of the requirement text depends on the selected fighter's type.
                    // TOTEM and LORD each have their own wording, and every other type gets a
                    // third.
                    if (DomainUtil.FighterOwner.SelectedFighter.Type == FighterType.TOTEM)
                    {
                        info = "神兽" + GodUnityUtil.GetAndSetColorStr(skill.GetSatisfyLevel().ToString(), GodColor.RED) + "级可升级";
                    }
                    else if (DomainUtil.FighterOwner.SelectedFighter.Type == FighterType.LORD)
                    {
                        info = "主角" + GodUnityUtil.GetAndSetColorStr(skill.GetSatisfyLevel().ToString(), GodColor.RED) + "级可升级";
                    }
                    else
                    {
                        info = "诸神" + GodUnityUtil.GetAndSetColorStr(skill.GetSatisfyLevel().ToString(), GodColor.RED) + "级可升级";
                    }

                    GodUnityUtil.SetLabelText(infoLabel,
                    info,
                    GodColor.WHITE, UILabel.Effect.Shadow
                    );

                    costContainer.SetActive(false);
                }
                else
                {
                    upgradeBtn.GetComponent<UIButton>().isEnabled = true;
                    GodUnityUtil.SetLabelText(infoLabel, "升级消耗", GodColor.WHITE, UILabel.Effect.Shadow);
                    costContainer.SetActive(true);
                }
            }
            else
            {
                GodUnityUtil.SetLabelText(infoLabel, skill.UnlockDesc, GodColor.RED, UILabel.Effect.Shadow);
                upgradeBtn.SetActive(false);
                costContainer.SetActive(false);
                levelLabel.SetActive(false);
            }
        }

        //冒泡
        if (bubbleDescQueue.Count > 0)
        {
            Transform transform;
            Vector3 position = new Vector3();
            // The counter only advances while texts are waiting, and it returns to 0 after each
            // release.
            bubbleTime++;
            if (bubbleTime > 15)
            {
                // Each bubble is a copy of bubbleLabel parented to this item. It starts at (0,
                // -20) and is tweened to y 50 over one second while its alpha goes to 0.
                // OnComplete then hides it and hands it to God.AS.
                GameObject bubbleObject = GameObject.Instantiate(bubbleLabel) as GameObject;
                GodUnityUtil.AddChild(gameObject, bubbleObject);
                transform = bubbleObject.transform;
                transform.localScale = Vector3.one;
                position.x = 0;
                position.y = -20;
                position.z = 0;
                transform.localPosition = position;
                bubbleObject.SetActive(true);
                // Only one text is dequeued per release, so a long queue drains at one bubble per
                // 16 frames.
                GodUnityUtil.SetLabelText(bubbleObject, bubbleDescQueue.Dequeue(), UILabel.Effect.Shadow);

                TweenParms parms = new TweenParms();
                position.y = 50;
                parms.Prop("localPosition", position);
                parms.OnComplete(OnComplete, bubbleObject);
                HOTween.To(transform, 1.0f, parms);

                parms = new TweenParms();
                parms.Prop("alpha", 0);
                HOTween.To(bubbleObject.GetComponent<UILabel>(), 1.0f, parms);
                bubbleTime = 0;
            }
        }
    }

    

    /// <summary>
    /// 单击图标显示提示框
    /// </summary>
    /// <param name="obj">单击的对象</param>
    private void IconContainerClickHandler(GameObject obj)
    {
        var service = God.AS;
        // The tips prefab loads through God.AS and is set up in LoadSkillTipsCallback when it
        // arrives.
        service.Load<GameObject>(FighterAssetBundleName.BASIC, "SkillTipsUI", LoadSkillTipsCallback);
    }
    public void UpdateByData(SimpleSkill skill)
    {
        // Background, icon and name are redrawn only for the first skill or when the ItemID
        // differs. A skill with the same ItemID only triggers the deferred Update redraw.
        if (this.skill == null || this.skill.ItemID != skill.ItemID)
        {
            // The background sprite name is "equip_" plus the lower-cased quality name.
            iconBg.GetComponent<UISprite>().spriteName = "equip_" + Enums.GetName(skill.Quality).ToLower();
            UISprite sprite = icon.GetComponent<UISprite>();
            sprite = God.IconManager.GetUIIcon(sprite, skill.ItemID);

            GodUnityUtil.SetLabelText(nameLabel, skill.Name, FighterQualitys.GetGodColor(skill.Quality), UILabel.Effect.Shadow);
        }

        this.skill = skill;
        this.changed = true;
    }

    private void ShowEffect()
    {
        if (effect)
        {
            effect.GetComponent<UIEffectController>().Show(false);
        }
    }


    /// <summary>
    /// 升级按钮被单击
    /// </summary>
    public void UpgradeBtnClickHandler()
    {
        God.AudioManager.PlayAudio(GodAudioName.COMMON_CLICK, false);

        // UpgradeCallback turns the upgrade into visible feedback: it plays the effect and queues
        // the bubble texts.
        Action UpgradeSucceedCallback = new Action(UpgradeCallback);
        UpgradeSkillManager.GetInstance().UpgradeSkill(skill, UpgradeSucceedCallback);
    }


    /// <summary>
    /// 加载主将技能提示框
    /// </summary>
    /// <param name="obj">主将技能提示对象</param>
    private void LoadSkillTipsCallback(GameObject obj)
    {
        obj.GetComponent<SkillTipsUIController>().UpdateByData(skill);
        // The bounds are in world space, so the 0.75 shift moves the tips box right of the icon's
        // centre in world units, not pixels.
        Vector3 position = NGUIMath.CalculateAbsoluteWidgetBounds(iconContainer.transform).center;
        position.x += 0.75f;
        MainEventsEx.GetMainEvents(God.Context).onRequestMessageBoxOpen.Trigger(this,
            RequestMessageBoxOpenEventArgs.Create(obj, position, false)
            );

    }

    private void UpgradeCallback()
    {
        ShowEffect();
        // Each entry of skill.BubbleDesc becomes its own bubble, in order, for Update to release.
        foreach (string str in skill.BubbleDesc)
        {
            bubbleDescQueue.Enqueue(str);
        }
    }

    /// <summary>
    /// 操作引导处理器方法
    /// </summary>
    /// <param name="info">引导操作事件对象</param>
    private void GuideOperateHandler(bralania.core.EventInfo<GuideOperateArgs, object> info)
    {
        // Only PUT_ON_EQUIP steps are handled. They upgrade this item when its skill matches the
        // lord's first skill, which requires skill to be set and SkillList to have at least one
        // entry.
        if (info.Args.Type == GodOperationType.PUT_ON_EQUIP)
        {
            Fighter fighter = DomainUtil.Player.GetLord();

            
            if (fighter.SkillList[0].ItemID == skill.ItemID)
            {
                UpgradeBtnClickHandler();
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
}
