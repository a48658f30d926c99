/*
 * Plays the result screen after a totem secret battle. UpdateByData stores a BattleResult and
 * raises a flag, and the next Update starts the DoShow fiber. DoShow reveals the parts in a timed
 * sequence: effect, win icon, background, the owner's HP progress, and then the non-experience
 * awards one by one. Award items are pooled in awardItemList and reused on later shows. OnDisable
 * stops the fiber and hides every part, so each show starts from a hidden screen.
 */
using bralania.god.battlestage;
using bralania.god.common;
using bralania.god.basal;
using bralania.god.main;
using bralania.god.module;
using Holoville.HOTween;
using System.Collections;
using UnityEngine;
using Holoville.HOTween.Core;
using System.Collections.Generic;
using bralania.god.battle;

public class TotemSecretResultUIController : MonoBehaviour
{
    public GameObject effectContainer, winIcon, bg1;
    public GameObject progressContainer;

    public GameObject oldBar;
    public GameObject newBar;
    public GameObject numLabel;
    public GameObject addLabel;
    public GameObject lineIcon;

    public GameObject awardContainer;
    public GameObject awardGrid;
    public GameObject awardItem;

    public GameObject sureBtn;

    private List<GameObject> battlerItemList;
    private List<GameObject> awardItemList;

    private BattleResult result;
    private bool changed;
    private float intervalTime, runTime;

    private uint animeID;

    void Start()
    {
        // Both timings come from config with a default of 0, and every step of DoShow is spaced by
        // them.
        runTime = God.GetPValue().GetFloat("BATTLE_WIN_RESULT_ANIME_RUN_TIME", 0);
        intervalTime = God.GetPValue().GetFloat("BATTLE_WIN_RESULT_ANIME_INTERVAL_TIME", 0);
        battlerItemList = new List<GameObject>();
        awardItemList = new List<GameObject>();
    }

    /// <summary>
    /// The stored fiber ID lets a disable in mid-sequence stop the animation before it touches
    /// hidden objects.
    /// </summary>
    void OnDisable()
    {
        if (animeID > 0)
        {
            God.StopFiber(animeID);
            animeID = 0;
        }

        effectContainer.SetActive(false);
        winIcon.SetActive(false);
        bg1.SetActive(false);
        progressContainer.SetActive(false);
        lineIcon.SetActive(false);

        foreach (GameObject item in battlerItemList)
        {
            item.SetActive(false);
        }

        awardContainer.SetActive(false);
        foreach (GameObject item in awardItemList)
        {
            item.SetActive(false);
        }

        sureBtn.SetActive(false);
    }

    /// <summary>
    /// Starting the sequence here, not in UpdateByData, means several calls within one frame start
    /// only one fiber.
    /// </summary>
    void Update()
    {
        if (changed)
        {
            changed = false;
            animeID = God.RunFiber(DoShow, 0f);
        }
    }

    public void UpdateByData(BattleResult result)
    {
        this.result = result;
        changed = true;
    }

    public void SureBtnClickHandler()
    {
        God.AudioManager.PlayAudio(GodAudioName.COMMON_CLICK, false);
        God.GetService<bralania.god.battle.LocalBattleService>()
                .Close();
    }

    /// <summary>
    /// Pop-ins use ChangeScale from 0.1 to 1. Each of the first two parts waits runTime plus
    /// intervalTime before the next starts.
    /// </summary>
    private IEnumerator DoShow()
    {
        Vector3 scale = effectContainer.transform.localScale;
        scale.x = 0.1f;
        scale.y = 0.1f;
        scale.z = 0.1f;
        ChangeScale(effectContainer, scale);
        yield return new WaitForSeconds(runTime + intervalTime);

        ChangeScale(winIcon, scale);
        yield return new WaitForSeconds(runTime + intervalTime);

        bg1.SetActive(true);
        UISprite sprite = bg1.GetComponent<UISprite>();
        // The background grows from 25 to 450 pixels high over runTime.
        sprite.height = 25;
        TweenParms tp = new TweenParms();
        tp.Prop("height", 450);
        HOTween.To(sprite, runTime, tp);

        ChangeScale(sureBtn, scale);
        progressContainer.SetActive(true);
        float currHPPercent = DomainUtil.TotemSecretOwner.BloodsPercent;
        Progress = currHPPercent;
        oldProgress = Progress;
        UIProgressBar pb = oldBar.GetComponent<UIProgressBar>();
        pb.value = Progress;
        pb = newBar.GetComponent<UIProgressBar>();
        pb.value = Progress;

        // Shows the percent with two decimals, for example 0.4567 becomes "45.67%".
        string oldStr = (Progress * 100).ToString("#0.00") + "%";
        GodUnityUtil.SetLabelText(numLabel, oldStr, UILabel.Effect.Shadow);

        // 动画
        tp = new TweenParms();
        tp.Prop("value", currHPPercent);
        HOTween.To(pb, 0.3f, tp);

        tp = new TweenParms();
        // Tweens the Progress property by name, and OnUpdate rewrites the label from it on each
        // tween step.
        tp.Prop("Progress", currHPPercent);
        tp.OnUpdate(OnUpdate);
        HOTween.To(this, 0.3f, tp);

        lineIcon.SetActive(true);
        yield return new WaitForSeconds(intervalTime);

        awardContainer.SetActive(true);
        List<Award> awardList = result.OtherAwardList;
        int len1 = awardItemList.Count;
        int len2 = awardList.Count;
        UIGrid grid = awardGrid.GetComponent<UIGrid>();
        scale.x = 2f;
        scale.y = 2f;
        scale.z = 2f;
        // Each award waits runTime, then takes a pooled item or instantiates a new one. Items are
        // re-parented to the grid, and each pops from scale 2 down to 1. Pooled items beyond the
        // award count stay hidden from OnDisable.
        for (int i = 0; i < len2; i++)
        {
            yield return new WaitForSeconds(runTime);

            Award award = awardList[i];

            GameObject item;
            if (i < len1)
            {
                item = awardItemList[i];
            }
            else
            {
                item = Instantiate(awardItem) as GameObject;
                awardItemList.Add(item);
            }
            Transform trans = item.transform;
            grid.AddChild(trans);
            trans.localScale = Vector3.one;
            item.SetActive(true);
            BattleAwardItemController controller = item.GetComponent<BattleAwardItemController>();
            controller.UpdateByData(award);

            ChangeScale(item, scale);
        }
        grid.Reposition();
    }

    /// <summary>
    /// Activates the object, sets its start scale, and tweens it back to unit scale over runTime.
    /// </summary>
    private void ChangeScale(GameObject star, Vector3 scale)
    {
        star.SetActive(true);
        star.transform.localScale = scale;
        TweenParms tp = new TweenParms();
        tp.Prop("localScale", Vector3.one);
        HOTween.To(star.transform, runTime, tp);
    }

    private int Comparor(StageBattler a, StageBattler b)
    {
        return (int)a.FighterType - (int)b.FighterType;
    }

    #region HP

    /// <summary>
    /// Must stay a public property with this name, because the tween in DoShow finds it by the
    /// string "Progress".
    /// </summary>
    public float Progress
    {
        set;
        get;
    }

    private float oldProgress;

    private void OnUpdate()
    {
        GodUnityUtil.SetLabelText(numLabel, (Progress * 100).ToString("#0.00") + "%", UILabel.Effect.Shadow);
    }
    #endregion
}
