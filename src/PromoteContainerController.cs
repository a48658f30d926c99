/*
 * Drives a fighter promotion panel that shows the fighter's avatar, stars, quality, stats, four
 * equipment slots and the progress toward the next star. Callers hand it a fighter through
 * UpdateByData, which only sets flags; Update later does the avatar load and the redraw on the
 * main loop. The buttons send quality upgrade, one-key equip and star upgrade requests through
 * services, and their callbacks and events play sounds and animations. A successful star upgrade
 * hides the newest star until the pop box with ID 50 closes, and then scales that star back in.
 */
using System.Collections.Generic;
using UnityEngine;
using bralania.core;
using bralania.god.battlestage;
using bralania.god.common;
using bralania.god.fighter;
using bralania.god.package;
using bralania.god.basal;
using bralania.god.main;
using bralania.god.server;
using dto;

/// <summary>
/// OnEnable and OnDisable subscribe and unsubscribe the same four handlers, so the panel reacts to
/// events only while it is active.
/// </summary>
public class PromoteContainerController : MonoBehaviour
{
    public GameObject avatarContainer;
    public UIGrid starGrid;
    public GameObject starItem;
    public UIGrid equipGrid;
    public GameObject equipItem;
    public GameObject adeptIcon;
    public GameObject nameLabel;
    public GameObject levelLabel;
    public GameObject powerLabel;
    public GameObject expLabel;
    public UISlider chipBar;
    public GameObject chipLabel;
    public GameObject animeContainer;
    public GameObject effect;
    public GameObject upgradeBtnLabel;
    public GameObject upgradeRedPoint;
    public GameObject riseRedPoint;
    private List<GameObject> starItemList;
    private List<GameObject> equipItemList;
    /// <summary>
    /// Animator states indexed by curIndex: 0 and 1 are attacks, 2 is CELEBRATE and 3 is READY, the
    /// resting state.
    /// </summary>
    private List<AvatarState> avatarStateList = new List<AvatarState>
    {
        AvatarState.ATTACK_1,
        AvatarState.ATTACK_2,
        AvatarState.CELEBRATE,
        AvatarState.READY
    };

    private GameObject avatar;
    private string avatarID;
    /// <summary>
    /// Set by OnEnable and by UpdateByData; the next Update then loads the avatar of the current
    /// fighter.
    /// </summary>
    private bool needLoad;
    /// <summary>
    /// Redraw flag: UpdateByData sets it and Update consumes it, so several updates in one frame
    /// cause one redraw.
    /// </summary>
    private bool changed;
    private Fighter fighter;
    /// <summary>
    /// Handle of the running DoAnime fiber, or 0 when none runs.
    /// </summary>
    private uint animeID;
    private int curIndex;
    private FighterQuality oldQuality = FighterQuality.WHITE;
    /// <summary>
    /// Set by a successful star upgrade so that the next Update hides the newest star before the
    /// reveal tween.
    /// </summary>
    private bool hideLastStar;

    /// <summary>
    /// Turns the single template star and equipment item into five stars and four equipment slots.
    /// The template stays at index 0 of each list.
    /// </summary>
    void Start()
    {
        UIEventListener.Get(avatarContainer).onClick = AvatarClickHandler;

        //一星
        starItemList = new List<GameObject>();
        starItemList.Add(starItem);

        for (int i = 0; i < 4; i++)
        {
            //创建星星
            GameObject item = Object.Instantiate(starItem) as GameObject;
            starItemList.Add(item);
            Transform t = item.transform;
            starGrid.AddChild(t);
            t.localScale = Vector3.one;
        }

        starGrid.Reposition();

        equipItemList = new List<GameObject>();
        equipItemList.Add(equipItem);//一个装备

        for (int i = 0; i < 3; i++)
        {
            //创建装备
            GameObject item = Object.Instantiate(equipItem) as GameObject;
            equipItemList.Add(item);
            Transform t = item.transform;
            equipGrid.AddChild(t);
            t.localScale = Vector3.one;
        }

        equipGrid.Reposition();
    }

    /// <summary>
    /// needLoad is forced here because OnDisable disposes the avatar, so every re-enable reloads
    /// it.
    /// </summary>
    void OnEnable()
    {
        God.Context.GetFighterEvents().onFighterAbilityChanged.Add(FighterAbilityChangedHandler);
        God.Context.GetMainEvents().onRequestPopBoxClose.Add(RequestPopBoxCloseHandler);
        God.Context.GetFighterEvents().onFighterEquiped.Add(EquipedHandler);
        God.Context.GetMainEvents().onGuideOperate.Add(GuideOperateHandler);
        needLoad = true;
    }

    void OnDisable()
    {
        God.Context.GetFighterEvents().onFighterAbilityChanged.Remove(FighterAbilityChangedHandler);
        God.Context.GetMainEvents().onRequestPopBoxClose.Remove(RequestPopBoxCloseHandler);
        God.Context.GetFighterEvents().onFighterEquiped.Remove(EquipedHandler);
        God.Context.GetMainEvents().onGuideOperate.Remove(GuideOperateHandler);
        if (animeID > 0)
        {
            God.StopFiber(animeID);
            animeID = 0;
        }
        // Resets to READY so the next ShowAnime does not treat a cut-off celebration as still
        // running.
        curIndex = 3;
        FighterAvatarManager.GetIns().DisposeAvatar("General");
        avatar = null;
        // Clearing avatarID makes the next UpdateByData request a load even for the same fighter.
        avatarID = string.Empty;
    }

    /// <summary>
    /// Needs a fighter from UpdateByData before the first frame after enabling, because the load
    /// reads fighter.AvatarID.
    /// </summary>
    void Update()
    {
        if (needLoad)
        {
            needLoad = false;
            // The asset key prefixes the avatar ID, while the ID alone names the object inside it.
            string key = "Avatar_" + fighter.AvatarID;
            God.AS.Load<GameObject>(key, fighter.AvatarID, LoadAvatarCallback);
        }

        if (changed)
        {
            changed = false;

            // Star N shows the first N of the five items; for example Star 3 activates indexes 0
            // to 2.
            for (int i = 0; i < starItemList.Count; i++)
            {
                starItemList[i].SetActive(i < fighter.Star);
            }

            UISprite icon = adeptIcon.GetComponent<UISprite>();
            icon.spriteName = Enums.GetName(fighter.Adept).ToLower();

            FighterQuality quality = fighter.Quality;
            string name = fighter.Name + FighterQualitys.GetFighterQualityNumDesc(quality);
            GodUnityUtil.SetLabelText(nameLabel, name, FighterQualitys.GetGodColor(quality), UILabel.Effect.Shadow);
            GodUnityUtil.SetLabelText(levelLabel, fighter.Level.ToString(), UILabel.Effect.Shadow);
            GodUnityUtil.SetLabelText(powerLabel, fighter.Power.ToString(), UILabel.Effect.Shadow);
            GodUnityUtil.SetLabelText(expLabel, fighter.Exp + "/" + fighter.MaxExp, UILabel.Effect.Shadow);

            // The effect plays only when quality changes on the same fighter, because UpdateByData
            // resets oldQuality when a different fighter is passed.
            if (!quality.Equals(oldQuality))
            {
                ShowEffect();
            }
            oldQuality = quality;

            List<FighterEquip> list = fighter.EquipList;
            int len = list.Count;

            // Slots are filled by position from the fighter's equipment list, which is expected to
            // hold no more than the four slots.
            for (int i = 0; i < len; i++)
            {
                equipItemList[i].GetComponent<FighterEquipItemController>().UpdateByData(list[i]);
            }

            // The button label doubles as its mode: it reads "进 阶" when every slot is equipped,
            // and otherwise it reads "一键穿戴". UpgradeBtnClickHandler reads the text back, so these
            // strings must match.
            if (CanUpgradeQuality())
            {
                upgradeRedPoint.SetActive(true);
                GodUnityUtil.SetLabelText(upgradeBtnLabel, "进 阶", UILabel.Effect.Shadow);
            }
            else
            {
                upgradeRedPoint.SetActive(CanOneKeyPutOn());
                GodUnityUtil.SetLabelText(upgradeBtnLabel, "一键穿戴", UILabel.Effect.Shadow);
            }

            if (fighter.Star >= DomainUtil.FighterOwner.MaxStar)
            {
                GodUnityUtil.SetLabelText(chipLabel, "已到最高星", UILabel.Effect.Shadow);
                // At the star cap the bar is shown full and no cost is looked up.
                chipBar.value = 1;
            }
            else
            {
                DemandResult goods = fighter.GetFirstUpStarGoodsCost();

                if (goods != null)
                {
                    GodUnityUtil.SetLabelText(chipLabel, goods.GetCurrentValue() + "/" + goods.GetExpectValue(), UILabel.Effect.Shadow);
                    // Fill ratio of held to needed pieces; for example 12 of 30 gives 0.4. When
                    // goods is null, the label and the bar keep their last values.
                    chipBar.value = (float)goods.GetCurrentValue() / (float)goods.GetExpectValue();
                }
            }

            riseRedPoint.SetActive(CanRise());
        }

        if (hideLastStar)
        {
            hideLastStar = false;
            // Index Star - 1 is the newest star, read from the fighter at that frame.
            GameObject starObj = starItemList[fighter.Star - 1];
            starObj.SetActive(false);
        }
    }

    private void ShowEffect()
    {
        if (effect)
        {
            effect.GetComponent<UIEffectController>().Show(true);

            Color color = GodColors.GetColor(FighterQualitys.GetGodColor(fighter.Quality)) * 1.5f;
        }
    }

    /// <summary>
    /// Null input is ignored. A reload is skipped only when a fighter is already set and the new
    /// one has the same avatar ID.
    /// </summary>
    public void UpdateByData(Fighter fighter)
    {
        if (fighter != null)
        {
            if (this.fighter != null && this.avatarID == fighter.AvatarID)
            {
                needLoad = false;
            }
            else
            {
                needLoad = true;
            }

            if (this.fighter == null || this.fighter != fighter)
            {
                oldQuality = fighter.Quality;
            }

            this.avatarID = fighter.AvatarID;
            this.fighter = fighter;
            this.changed = true;
        }
    }

    public void UpgradeBtnClickHandler()
    {
        God.AudioManager.PlayAudio(GodAudioName.COMMON_CLICK);

        // The branch is chosen by the label that Update wrote, not by recomputing
        // CanUpgradeQuality.
        if (upgradeBtnLabel.GetComponent<UILabel>().text == "一键穿戴")
        {
            int level = God.GetDomain<FighterOwner>().SelectedFighter.Level;
            EquipWearDTO dto = new EquipWearDTO();
            dto.indexList = new List<int>();

            foreach (FighterEquip equip in fighter.EquipList)
            {
                // Same filter as CanOneKeyPutOn: the slot is unequipped, the item is held, and its
                // use level is not above the selected fighter's level.
                if (!equip.Equiped && equip.Number > 0 && equip.Model.GetUseLevel() <= level)
                {
                    dto.indexList.Add(equip.Index);
                    // The slot effects play right away, before the server answers.
                    equipItemList[equip.Index].GetComponent<FighterEquipItemController>().ShowEffect();
                }
            }

            if (dto.indexList.Count > 0)
            {
                God.GetService<EquipService>().PutOn(fighter.ID, dto, OneKeyPutOnCallback);
            }
            else
            {
                God.Context.GetMainEvents().onRequestTipBoxOpen.Trigger(this, TipBoxArgs.Create("当前无装备可穿戴", 1.5f));
            }
        }
        else
        {
            // Quality is compared as its enum's integer value against the owner's cap.
            if ((int)fighter.Quality < (int)DomainUtil.FighterOwner.MaxQuality)
            {
                if (CanUpgradeQuality())
                {
                    God.GetService<FighterService>().UpgradeQuality(fighter.ID, UpgradeQualityResponseCallback);

                    foreach (GameObject item in equipItemList)
                    {
                        // Every slot icon is handed to the anime container, so the four items
                        // animate into the upgrade.
                        animeContainer.GetComponent<FighterAnimeConroller>().AddIcon(item);
                    }
                }
            }
            else
            {
                God.Context.GetMainEvents().onRequestTipBoxOpen.Trigger(this, TipBoxArgs.Create("已达最高阶", 1.5f));
            }
        }
    }

    public void RiseBtnClickHandler()
    {
        God.AudioManager.PlayAudio(GodAudioName.COMMON_CLICK);

        if (fighter.Star < DomainUtil.FighterOwner.MaxStar)
        {
            DemandResult itemDR = fighter.GetFirstUpStarGoodsCost();

            // The star upgrade goes ahead only when enough of the first goods cost is held. The
            // coin cost is shown in the confirm box, and the request is sent only when the player
            // confirms.
            if (itemDR.GetCurrentValue() >= itemDR.GetExpectValue())
            {
                System.Action action = sureHandler;
                DemandResult coinDR = fighter.GetFirstUpStarResCost();
                ConfirmBoxManager.GetInstance().OpenConfirmBox(ConfirmBoxType.DEFAULT_BOX, "进化需要消耗" + coinDR.GetExpectValue() + "金币" + "\n" + "是否进化?", action);
            }
            else
            {
                God.Context.GetMainEvents().onRequestTipBoxOpen.Trigger(this, TipBoxArgs.Create("灵魂石不够", 1.5f));
            }
        }
        else
        {
            God.Context.GetMainEvents().onRequestTipBoxOpen.Trigger(this, TipBoxArgs.Create("已达最高星", 1.5f));
        }
    }

    public void AddBtnClickHandler()
    {
        God.AudioManager.PlayAudio(GodAudioName.COMMON_CLICK);
        // Opens the chip box, whose callback fills it and asks for it to be shown as pop box
        // 10000.
        God.AS.Load<GameObject>(FighterAssetBundleName.BASIC, "ChipBox", LoadChipBoxCallback);
    }

    private void LoadChipBoxCallback(GameObject obj)
    {
        obj.GetComponent<ChipBoxController>().UpdateByData(fighter.GetFirstUpStarGoodsCost(), fighter.Star);
        God.Context.GetMainEvents().onRequestPopBoxOpen.Trigger(this, new RequestPopBoxOpenArgs(10000, obj));
    }

    private void AvatarClickHandler(GameObject obj)
    {
        if (avatar != null)
        {
            // Random.Range excludes its max with ints, so with four states this picks 0, 1 or 2
            // and never READY.
            ShowAnime(Random.Range(0, avatarStateList.Count - 1));
        }
    }

    /// <summary>
    /// Starting a new animation first ends a celebration by triggering READY. It then stops any
    /// running fiber, so only one DoAnime drives the animator.
    /// </summary>
    private void ShowAnime(int index)
    {
        Animator animator = avatar.GetComponent<Animator>();

        if (curIndex == 2)
        {
            curIndex = 3;
            animator.SetTrigger(AvatarTriggers.GetTriggerName(avatarStateList[curIndex]));
        }

        curIndex = index;

        if (animeID > 0)
        {
            God.StopFiber(animeID);
            animeID = 0;
        }

        animeID = God.RunFiber(DoAnime, 0f);
    }

    private void LoadAvatarCallback(GameObject obj)
    {
        // The shadow is loaded next, with the avatar passed along so both arrive together in
        // LoadShadowCallback.
        God.AS.Load<GameObject, GameObject>("AvatarShadow", "AvatarShadow", LoadShadowCallback, obj);
    }

    private void LoadShadowCallback(GameObject shadow, GameObject avatar)
    {
        // Frees the previous "General" avatar before the new one is registered under the same
        // name.
        FighterAvatarManager.GetIns().DisposeAvatar("General");
        this.avatar = avatar;
        GodUnityUtil.AddChild(avatar, shadow);
        Vector3 pos = shadow.transform.localPosition;
        pos.x = 0f;
        // Uses the negated avatar local y, captured before the avatar is reset to zero below, and
        // z 1 places the shadow behind.
        pos.y = -avatar.transform.localPosition.y;
        pos.z = 1f;
        shadow.transform.localPosition = pos;
        // Scale is taken before reparenting and then multiplied by 100 for the panel.
        Vector3 scale = avatar.transform.localScale * 1f * 100f;

        GodUnityUtil.AddChild(avatarContainer, avatar);
        avatar.transform.localPosition = Vector3.zero;
        avatar.transform.localScale = scale;
        Renderer[] rs = avatar.GetComponentsInChildren<Renderer>(true);

        foreach (Renderer r in rs)
        {
            // Every renderer, inactive ones included, draws one step after the panel's starting
            // queue and is moved to layer 5, so the model renders with this UI panel.
            r.sharedMaterial.renderQueue = gameObject.GetComponent<UIPanel>().startingRenderQueue + 1;
            r.gameObject.layer = 5;
        }

        FighterAvatarManager.GetIns().AddAvatar("General", avatar);
    }

    /// <summary>
    /// Reads curIndex when it runs, not when it starts, and waits until an avatar exists. A
    /// celebration falls back to READY after one second.
    /// </summary>
    private System.Collections.IEnumerator DoAnime()
    {
        yield return 10;

        while (avatar == null)
        {
            yield return null;
        }

        Animator controller = avatar.GetComponent<Animator>();
        controller.SetTrigger(AvatarTriggers.GetTriggerName(avatarStateList[curIndex]));

        if (curIndex == 2)
        {
            yield return new WaitForSeconds(1f);

            while (avatar == null)
            {
                yield return null;
            }

            curIndex = 3;
            controller = avatar.GetComponent<Animator>();
            controller.SetTrigger(AvatarTriggers.GetTriggerName(avatarStateList[curIndex]));
        }
    }

    /// <summary>
    /// Plays the celebration and floats the changed abilities using the given offsets and speed.
    /// </summary>
    private void FighterAbilityChangedHandler(EventInfo<FighterAbilityChangedArgs, object> info)
    {
        if (avatar != null)
        {
            ShowAnime(2);
        }

        animeContainer.SetActive(true);
        animeContainer.GetComponent<FighterAnimeConroller>().ShowAnime(info.Args.GetAbilityList(), -130f, 60f, 200f);
    }

    private System.Collections.IEnumerator DoFighterAbilityAnime()
    {
        while (avatar == null)
        {
            yield return null;
        }

        avatar.GetComponent<Animator>().SetTrigger(AvatarTriggers.GetTriggerName(AvatarState.CELEBRATE));
        yield return new WaitForSeconds(1.5f);
        avatar.GetComponent<Animator>().SetTrigger(AvatarTriggers.GetTriggerName(AvatarState.READY));
    }

    /// <summary>
    /// Runs for each equipment event, including ones caused elsewhere; it flashes the slot at each
    /// equipped item's index.
    /// </summary>
    private void EquipedHandler(EventInfo<FighterEquipedArgs, object> info)
    {
        foreach (FighterEquip equip in info.Args.EquipList)
        {
            equipItemList[equip.Index].GetComponent<FighterEquipItemController>().ShowEffect();
        }
    }

    private void sureHandler()
    {
        God.GetService<FighterService>().UpgradeStar(fighter.ID, ResponseCallback);
    }

    private void OneKeyPutOnCallback(GodResponse response)
    {
        if (response.Succeed)
        {
            God.AudioManager.PlayAudio(GodAudioName.COMMON_WEAR);
        }
    }

    private void UpgradeQualityResponseCallback(GodResponse response)
    {
        if (response.Succeed)
        {
            God.AudioManager.PlayAudio(GodAudioName.COMMON_EVOLVE);
        }
    }

    /// <summary>
    /// Only the success flag is checked; a failed request changes nothing.
    /// </summary>
    private void ResponseCallback(GodResponse response)
    {
        if (response.Succeed)
        {
            God.AudioManager.PlayAudio(GodAudioName.COMMON_EVOLVE);
            hideLastStar = true;
        }
    }

    /// <summary>
    /// True only when every slot is equipped, so an empty equipment list also counts as upgradable.
    /// </summary>
    private bool CanUpgradeQuality()
    {
        Fighter fighter = this.fighter;

        foreach (FighterEquip equip in fighter.EquipList)
        {
            if (!equip.Equiped)
            {
                return false;
            }
        }

        return true;
    }

    /// <summary>
    /// 是否可以一键穿戴
    /// </summary>
    /// <returns></returns>
    private bool CanOneKeyPutOn()
    {
        int level = God.GetDomain<FighterOwner>().SelectedFighter.Level;
        EquipWearDTO dto = new EquipWearDTO();
        dto.indexList = new List<int>();

        foreach (FighterEquip equip in fighter.EquipList)
        {
            if (!equip.Equiped && equip.Number > 0 && equip.Model.GetUseLevel() <= level)
            {
                dto.indexList.Add(equip.Index);
            }
        }

        return dto.indexList.Count > 0;
    }

    /// <summary>
    /// 是否可以进化
    /// </summary>
    /// <returns></returns>
    private bool CanRise()
    {
        DemandResult itemDR = fighter.GetFirstUpStarGoodsCost();
        FighterOwner owner = DomainUtil.FighterOwner;
        return fighter.Star < owner.MaxStar && itemDR.GetCurrentValue() >= itemDR.GetExpectValue();
    }

    /// <summary>
    /// A guide step for one-key equipping reuses the button handler, so it follows the label's
    /// current mode.
    /// </summary>
    private void GuideOperateHandler(EventInfo<GuideOperateArgs, object> info)
    {
        if (info.Args.Type == GodOperationType.ONE_KEY_PUT_ON_EQUIP)
        {
            UpgradeBtnClickHandler();
        }
    }

    private void RequestPopBoxCloseHandler(EventInfo<RequestPopBoxCloseArgs, object> info)
    {
        int id = info.Args.ID;

        // Reveals the star hidden after the star upgrade: it pops it to 2.5 times its size and
        // tweens it back to 1 over 0.1 seconds after a 0.2 second delay.
        if (id == 50)
        {
            GameObject lastStarObj = starItemList[fighter.Star - 1];
            lastStarObj.SetActive(true);
            Vector3 scale = lastStarObj.transform.localScale;
            scale.x = 2.5f;
            scale.y = 2.5f;
            scale.z = 2.5f;
            lastStarObj.transform.localScale = scale;
            scale.x = 1f;
            scale.y = 1f;
            scale.z = 1f;
            Holoville.HOTween.TweenParms parms = new Holoville.HOTween.TweenParms();
            parms.Delay(0.2f);
            parms.Prop("localScale", scale);
            Holoville.HOTween.HOTween.To(lastStarObj.transform, 0.1f, parms);
        }
    }
}
