/*
 * Shows one fighter's ability values, level and experience, with an animated experience bar, plus
 * a grid of experience-pill goods for that fighter's type. UpdateByData stores the fighter and
 * sets a flag, and Update rebuilds the labels and grid from it. CountBarValue turns level and
 * experience changes into a queue of bar targets that PlayAnime and Complete tween through one by
 * one. Ability-changed events show green gains that clear after one second, and upgrade events
 * play an effect and a sound.
 */
using bralania.god.basal;
using bralania.god.common;
using bralania.god.fighter;
using bralania.god.main;
using bralania.god.package;

using System;
using System.Collections.Generic;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Text;

using Holoville.HOTween;
using Holoville.HOTween.Core;

using UnityEngine;

public class UpgradeContainerController : MonoBehaviour
{
    public GameObject abilityLabel;
    public GameObject extraLabel;
    public GameObject levelLabel;
    public GameObject expBar;
    public GameObject expLabel;

    public GameObject scrollView;
    public GameObject expGrid;
    public GameObject expItem;

    public GameObject effect;

    private List<GameObject> expGoodsItemList;

    private Fighter fighter;

    private bool changed;

    /// <summary>
    /// Fiber id of the pending Disappear; a new ability change stops it first, so the new gain text
    /// stays for a full second.
    /// </summary>
    private uint id;

    /// <summary>
    /// Level last drawn on the bar; 0 means the next refresh sets the bar directly without
    /// animating.
    /// </summary>
    private int level;

    /// <summary>
    /// Tween targets for the bar: 1.1 marks one full bar per level gained, and the last entry is
    /// the fill for the current level.
    /// </summary>
    private Queue<float> barValues;

    /// <summary>
    /// True while a tween chain is running, so Update does not start a second chain.
    /// </summary>
    private bool played;

    /// <summary>
    /// Sets the order of lines in the ability label; abilities the fighter lacks are skipped.
    /// </summary>
    private static List<FightAbility> ABILITY_TYPE_LIST = new List<FightAbility>()
        {
            FightAbility.MAX_HP, FightAbility.ATTACK, FightAbility.PHY_DEF, FightAbility.MAG_DEF
        };

    void Start()
    {
        expGoodsItemList = new List<GameObject>();
    }

    void OnEnable()
    {
        // Resetting the level makes the first refresh after enable jump the bar to its value
        // instead of replaying old gains.
        level = 0;
        if(barValues != null)
        {
            barValues.Clear();
        }
        else
        {
            barValues = new Queue<float>();
        }
        FighterEventsEX.GetFighterEvents(God.Context).
            onFighterAbilityChanged.Add(FighterAbilityChangedHandler);
        FighterEventsEX.GetFighterEvents(God.Context).
            onFighterUpgrade.Add(FighterUpgradeHandler);
    }

    void OnDisable()
    {
        FighterEventsEX.GetFighterEvents(God.Context).
               onFighterAbilityChanged.Remove(FighterAbilityChangedHandler);
        FighterEventsEX.GetFighterEvents(God.Context).
            onFighterUpgrade.Remove(FighterUpgradeHandler);
    }

    void Update()
    {
        if(changed)
        {
            changed = false;

            // ability
            StringBuilder builder = new StringBuilder();

            int val;
            FightAbility ability;
            for(int i = 0; i < ABILITY_TYPE_LIST.Count; ++i)
            {
                ability = ABILITY_TYPE_LIST[i];
                if(fighter.HasAbility(ability))
                {
                    val = fighter.GetAbilityValue(ability);
                    builder.Append(GodUnityUtil.GetAndSetColorStr(
                        FightAbilitys.GetDesc(ability), GodColor.WHITE
                        ));
                    builder.Append(GodUnityUtil.GetAndSetColorStr(
                        "：", GodColor.WHITE));
                    builder.Append(GodUnityUtil.GetAndSetColorStr(
                            val.ToString(), GodColor.WHITE
                        ));
                    builder.Append("\n");
                }
            }

            GodUnityUtil.SetLabelText(abilityLabel, builder.ToString(), UILabel.Effect.Shadow);

            // level
            GodUnityUtil.SetLabelText(levelLabel, "lv." + fighter.Level, UILabel.Effect.Shadow);

            // exp
            GodUnityUtil.SetLabelText(expLabel, fighter.Exp + "/" + fighter.MaxExp, UILabel.Effect.Shadow);
            // Targets are queued before PlayAnime; if a chain is already running, Complete picks
            // up the new targets.
            CountBarValue();
            if(!played)
            {
                PlayAnime();
            }

            // exp goods
            List<Goods> goodsList;
            // TOTEM fighters list a different pill goods type from all other fighter types.
            if(fighter.Type == FighterType.TOTEM)
            {
                goodsList = DomainUtil.GoodsOwner.GetGoodsListByGoodsType(
                        GoodsType.EXP_PILL_TOTEL
                    );
            }
            else
            {
                goodsList = DomainUtil.GoodsOwner.GetGoodsListByGoodsType(
                        GoodsType.EXP_PILL
                    );
            }
            int length = goodsList.Count;
            int count = expGoodsItemList.Count;
            Goods goods;
            GameObject obj;
            Transform form;
            UIGrid grid = expGrid.GetComponent<UIGrid>();
            // Items are reused by index and new ones instantiated from the template; every active
            // item is passed to the grid's AddChild on each pass.
            for(int i = 0; i < length; ++i)
            {
                goods = goodsList[i];
                if(i < count)
                {
                    obj = expGoodsItemList[i];
                }
                else
                {
                    obj = (GameObject)Instantiate(expItem);
                    expGoodsItemList.Add(obj);
                }
                obj.SetActive(true);
                form = obj.transform;
                expGrid.GetComponent<UIGrid>().AddChild(form);
                form.localScale = Vector3.one;
                obj.GetComponent<ExpGoodsItemController>().UpdateByData(goods);
            }
            // Surplus items are hidden, not destroyed, for reuse when the goods list grows.
            if(count > length)
            {
                for(int i = length; i < count; ++i)
                {
                    obj = expGoodsItemList[i];
                    obj.SetActive(false);
                }
            }

            grid.Reposition();
        }
    }

    public void UpdateByData(Fighter fighter)
    {
        // A null fighter is ignored; a different fighter clears the bar state, so it does not
        // animate from the previous fighter's level.
        if(fighter != null)
        {
            if(this.fighter != fighter)
            {
                level = 0;
                if(barValues != null)
                {
                    barValues.Clear();
                }
                else
                {
                    barValues = new Queue<float>();
                }
            }
            this.fighter = fighter;
            changed = true;
        }
    }

    public void LeftBtnClickHandler()
    {
        scrollView.GetComponent<UIScrollView>().Scroll(-2.0f);
    }

    public void RightBtnClickHandler()
    {
        scrollView.GetComponent<UIScrollView>().Scroll(2.0f);
    }

    public void UpgradeOneLevelHandler()
    {
        FighterUpgradeManager.GetInstance().UpgradeOneLevel();
    }

    public void UpgradeFiveLevelHandler()
    {
        FighterUpgradeManager.GetInstance().UpgradeFiveLevel();
    }

    private void FighterAbilityChangedHandler(bralania.core.EventInfo<FighterAbilityChangedArgs, object> info)
    {
        StringBuilder builder = new StringBuilder();
        List<Ability> list = info.Args.GetAbilityList();
        for(int i = 0; i < list.Count; ++i)
        {
            // Only positive values are listed, each as a green "+value" line.
            if(list[i].GetValue() > 0)
            {
                builder.Append(GodUnityUtil.GetAndSetColorStr(
                        "+", GodColor.GREEN
                    ));
                builder.Append(GodUnityUtil.GetAndSetColorStr(
                        list[i].GetValue().ToString(), GodColor.GREEN
                    ));
                builder.Append("\n");
            }
        }
        GodUnityUtil.SetLabelText(extraLabel,
            builder.ToString(), UILabel.Effect.Shadow);
        if(id > 0)
        {
            God.StopFiber(id);
        }
        id = God.RunFiber(() =>
            {
                return Disappear();
            }, 0);
    }

    private void FighterUpgradeHandler(bralania.core.EventInfo<EventArgs, object> info)
    {
        effect.GetComponent<UIEffectController>().Show(false);
        God.AudioManager.PlayAudio(GodAudioName.COMMON_RAISE, false);
    }

    private IEnumerator Disappear()
    {
        yield return new WaitForSeconds(1.0f);
        GodUnityUtil.SetLabelText(extraLabel, string.Empty, UILabel.Effect.Shadow);
    }

    /// <summary>
    /// Example: level 3 was drawn, the fighter is now level 5 with Exp 30 and MaxExp 100, and 0.5
    /// is left in the queue. The queue becomes 0.5, 1.1, 1.1, 0.3 and the trim loop drops 0.5,
    /// leaving 1.1, 1.1, 0.3.
    /// </summary>
    private void CountBarValue()
    {
        UIProgressBar bar = expBar.GetComponent<UIProgressBar>();
        if(level == 0)
        {
            // Float division, so a MaxExp of 0 gives Infinity or NaN rather than an exception.
            bar.value = (float)fighter.Exp / (float)fighter.MaxExp;
        }
        else
        {
            if(level < fighter.Level)
            {
                int cnt = fighter.Level - level;
                for(int i = 0; i < cnt; ++i) 
                {
                    barValues.Enqueue(1.1f);
                }
            }
            barValues.Enqueue((float)fighter.Exp / (float)fighter.MaxExp);
            int length = barValues.Count;
            // Runs length-1 times but only ever removes the head: leading partial targets go until
            // a 1.1 reaches the head or one entry is left, and that entry is always the newest
            // value.
            for(int i = 0; i < length - 1; ++i)
            {
                if(barValues.Peek() < 1.0f)
                {
                    barValues.Dequeue();
                }
            }
        }
        level = fighter.Level;
    }

    private void PlayAnime()
    {
        if(barValues.Count > 0)
        {
            UIProgressBar bar = expBar.GetComponent<UIProgressBar>();
            TweenParms parms = new TweenParms();
            // Each tween takes 0.2 and moves the bar's value toward the next queued target.
            float val = barValues.Dequeue();
            parms.OnComplete(Complete);
            parms.Prop("value", val);
            HOTween.To(bar, 0.2f, parms);
            played = true;
        }
        else
        {
            played = false;
        }
    }

    /// <summary>
    /// A full bar with more targets queued restarts from 0, so each gained level fills from empty;
    /// once the queue is empty, PlayAnime sets played to false and the chain ends.
    /// </summary>
    private void Complete()
    {
        UIProgressBar bar = expBar.GetComponent<UIProgressBar>();
        if(bar.value >= 1.0f && barValues.Count > 0)
        {
            bar.value = 0.0f;
        }
        PlayAnime();
    }
}
