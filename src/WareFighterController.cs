/*
 * Shows the selected fighter's 3D avatar inside a UI panel, together with power, stars, adept and
 * name, and plays avatar animations on clicks and ability changes. Setting Fighter starts a
 * coroutine that loads the avatar only when none is held, and marks the labels and stars dirty for
 * Update. The avatar is registered with the avatar manager under the "Ware" key, which the setter
 * and OnDisable use to dispose it. animeID tracks the fiber that returns the avatar to READY after
 * a clicked celebration.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using bralania.god.common;
using bralania.god.fighter;
using bralania.god.battlestage;
using bralania.god.basal;

class WareFighterController : MonoBehaviour
{
    public GameObject powerLabel;
    public GameObject greyStarGrid;
    public GameObject lightStarGrid;
    public GameObject greyStar;
    public GameObject lightStar;
    public GameObject avatarContainer;
    public GameObject fightAdept;
    public GameObject nameLabel;
    public GameObject animeContainer;
    

    private GameObject avatar;
    private Fighter fighter;
    private List<GameObject> greyStarList;
    private List<GameObject> lightStarList;
    /// <summary>
    /// Zero means no fiber is running, for both animeID and coroutineID.
    /// </summary>
    private uint animeID = 0;
    private int curIndex;
    private uint coroutineID = 0;
    private bool isChanged;
    private UIGrid lightStarUIGrid;
    private UISprite fightAdeptUIS;

    /// <summary>
    /// Index 3, READY, is the rest pose; clicks only choose among the first three states.
    /// </summary>
    List<AvatarState> avatarStateList = new List<AvatarState>
    {
        AvatarState.ATTACK_1,
        AvatarState.ATTACK_2,
        AvatarState.CELEBRATE,
        AvatarState.READY
    };

    void Start()
    {
        // Five grey stars form a fixed background row; Update lays lit stars for the fighter's
        // star count over them.
        greyStarList = GodUnityUtil.GetShowGameObjectList(greyStar, 5, greyStarList, greyStarGrid, false);
        greyStarGrid.GetComponent<UIGrid>().Reposition();
        lightStarUIGrid = lightStarGrid.GetComponent<UIGrid>();
        fightAdeptUIS = fightAdept.GetComponent<UISprite>();
    }

    void OnEnable()
    {
        UIEventListener.Get(avatarContainer).onClick = OnClickAvatarHandler;
        FighterEventsEX.GetFighterEvents(God.Context).onFighterAbilityChanged.Add(FighterAbilityChangedHandler);
    }

    void OnDisable()
    {
        FighterEventsEX.GetFighterEvents(God.Context).onFighterAbilityChanged.Remove(FighterAbilityChangedHandler);
        // Stops a pending return to READY and releases the avatar, so the next Fighter assignment
        // loads a fresh one.
        if(animeID > 0)
        {
            God.StopFiber(animeID);
            animeID = 0;
        }
        FighterAvatarManager.GetIns().DisposeAvatar("Ware");
    }

    void OnClickAvatarHandler(GameObject obj)
    {
        Animator animator = avatar.GetComponent<Animator>();
        // If a celebration is still running, its pending fiber is stopped and READY is triggered
        // at once before the next pick.
        if(curIndex == 2)
        {
            God.StopFiber(animeID);
            animeID = 0;
            curIndex = 3;
            avatar.GetComponent<Animator>().SetTrigger(AvatarTriggers.GetTriggerName(avatarStateList[curIndex]));
        }
        // The integer overload of Range excludes its upper bound, so with four states this picks
        // 0, 1 or 2.
        curIndex = UnityEngine.Random.Range(0, avatarStateList.Count-1);
        animator.SetTrigger(AvatarTriggers.GetTriggerName(avatarStateList[curIndex]));
        if (curIndex == 2)
        {
            // Celebration is the only pick that needs a timed return to READY, which DoAnime does
            // one second later.
            animeID = God.RunFiber(DoAnime);
        }
    }

    private System.Collections.IEnumerator DoAnime()
    {
        yield return new WaitForSeconds(1);
        curIndex = 3;
        avatar.GetComponent<Animator>().SetTrigger(AvatarTriggers.GetTriggerName(avatarStateList[curIndex]));
    }

    private void FighterAbilityChangedHandler(bralania.core.EventInfo<FighterAbilityChangedArgs, object> info)
    {
        avatar.GetComponent<Animator>().SetTrigger(AvatarTriggers.GetTriggerName(AvatarState.CELEBRATE));
        animeContainer.SetActive(true);
        animeContainer.GetComponent<FighterAnimeConroller>().ShowAnime(info.Args.GetAbilityList(), 20f, -15f, 105f);
        God.RunFiber(DoFighterAbilityAnime);
    }

    private System.Collections.IEnumerator DoFighterAbilityAnime()
    {
        yield return new WaitForSeconds(1f);
        // The avatar may have been disposed during the wait, so the trigger is skipped when it is
        // gone.
        if (avatar != null)
        {
            avatar.GetComponent<Animator>().SetTrigger(AvatarTriggers.GetTriggerName(AvatarState.READY));
        }
    }

    void Update()
    {
        if (isChanged)
        {
            isChanged = false;
            GodUnityUtil.SetLabelText(powerLabel, fighter.Power.ToString(), GodColor.YELLOW, UILabel.Effect.Shadow);
            lightStarList = GodUnityUtil.GetShowGameObjectList(lightStar, fighter.Star, lightStarList, lightStarGrid, false);
            lightStarUIGrid.Reposition();
            fightAdeptUIS.spriteName = Enums.GetName(fighter.Adept).ToLower();
            GodUnityUtil.SetLabelText(nameLabel, fighter.Name + FighterQualitys.GetFighterQualityNumDesc(fighter.Quality), FighterQualitys.GetGodColor(fighter.Quality), UILabel.Effect.Shadow);
        }
    }

    public Fighter Fighter
    {
        set
        {
            // A different fighter ID drops the current avatar so that DoLoad loads the new one;
            // the same ID keeps it and skips loading.
            if (fighter != null)
            {
                if (fighter.ID != value.ID)
                {
                    FighterAvatarManager.GetIns().DisposeAvatar("Ware");
                    avatar = null;
                }
            }
            // Cancels an unfinished load, so only the latest assignment's coroutine keeps running.
            if(coroutineID > 0)
            {
                God.StopFiber(coroutineID);
                coroutineID = 0;
            }
            coroutineID = God.RunFiber(DoLoad(value));
            fighter = value;
            isChanged = true;
        }
        get
        {
            return fighter;
        }
    }

    private System.Collections.IEnumerator DoLoad(Fighter fighter)
    {
        yield return new WaitForEndOfFrame();
        if (avatar == null)
        {
            string assetsName = "Avatar_" + fighter.AvatarID;
            bralania.god.basal.CResult<GameObject> at = God.AS.Load<GameObject>(assetsName, fighter.AvatarID);
            yield return at;
            avatar = at.Result;
            bralania.god.basal.CResult<GameObject> avatarShadowResult = God.AS.Load<GameObject>("AvatarShadow", "AvatarShadow");
            yield return avatarShadowResult;
            GameObject shadow = avatarShadowResult.Result;
            GodUnityUtil.AddChild(avatar, shadow);
            Vector3 pos = shadow.transform.localPosition;
            pos.x = 0;
            // The shadow is a child of the avatar; its y offset is the negative of the avatar's
            // loaded local y, read before the avatar is moved to the origin.
            pos.y = -avatar.transform.localPosition.y;
            pos.z = 0;
            shadow.transform.localPosition = pos;

            // The scale is read before reparenting and multiplied by 100; for example, a loaded
            // scale of 1 becomes 100.
            Vector3 scale = avatar.transform.localScale * 1f * 100;
            GodUnityUtil.AddChild(avatarContainer, avatar);
            avatar.transform.localPosition = Vector3.zero;
            avatar.transform.localScale = scale;

            Renderer[] renders = avatar.GetComponentsInChildren<Renderer>(true);
            foreach (var render in renders)
            {
                // One above the panel's starting render queue draws the meshes after that panel's
                // widgets; layer 5 is Unity's built-in UI layer.
                render.sharedMaterial.renderQueue = gameObject.GetComponent<UIPanel>().startingRenderQueue + 1;
                render.gameObject.layer = 5;
            }

            bralania.god.fighter.FighterAvatarManager.GetIns().AddAvatar("Ware", avatar);
        }
    }
}
