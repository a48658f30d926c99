/*
 * Renders one sweep result block: experience and coin labels, a grid of item icons, and a height
 * that lets a parent list stack blocks. Setting AwardList lays out the grid through SetAwardList
 * at scale 2 and hides the icons. It then runs a fiber that tweens each icon to scale 1 in turn
 * and raises a completion event at the end. Calling SetAwardList directly only lays out the grid,
 * with no animation. A stop event ends the running fiber early.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using bralania.core;
using bralania.god.common;
using bralania.god.basal;
using bralania.god.campaign;
using Holoville.HOTween;

class CampaignMopUpAwardController : MonoBehaviour {

    public GameObject countLabel;
    public GameObject expLabel;
    public GameObject coinLabel;
    public GameObject awardCon;
    public GameObject award;
    public GameObject normalAwardInfo;
    public GameObject extendAwardInfo;
    public GameObject line;
    public GameObject unAwardLabel;

    private List<GameObject> awardObjList;
    private AwardList awardList;
    private int height;
    /// <summary>
    /// Set by the tween's completion callback; DoEffect waits on it before moving to the next icon.
    /// </summary>
    private bool finishShow;
    private Tweener tw;
    /// <summary>
    /// Id of the running fiber, or 0 when there is none; StopCoroutine skips stopping when it is 0.
    /// </summary>
    private uint coroutineID;

    void Start()
    {
        CampaignEventsEx.GetCampaignEvents(God.Context).onStopMopUpAwardAnimation.Add(StopMopUpAwardAnimationHandler);
    }

    /// <summary>
    /// 中断显示奖励的协程
    /// </summary>
    void StopMopUpAwardAnimationHandler(EventInfo<System.EventArgs, object> info)
    {
        StopCoroutine();
    }

    void StopCoroutine()
    {
        if (coroutineID > 0)
        {
            God.StopFiber(coroutineID);
            coroutineID = 0;
        }
    }

    /// <summary>
    /// 加额外奖励
    /// </summary>
    public void SetActive(bool boolen)
    {
        // true shows the normal award header and hides the extra one, and false does the reverse,
        // as the panel does for its extra-award block.
        normalAwardInfo.SetActive(boolen);
        extendAwardInfo.SetActive(!boolen);
    }

    /// <summary>
    /// 设置奖励领取次数
    /// </summary>
    /// <param name="count">领取次数</param>
    public void SetCountLable(int count)
    {
        SetActive(true);
        GodUnityUtil.SetLabelText(countLabel, count.ToString(), GodColor.WHITE, UILabel.Effect.Shadow);
    }


    /// <summary>
    /// 设置奖励
    /// </summary>
    public AwardList AwardList {
        get { return awardList; }
        set
        {
            awardList = value;
            // Icons are hidden at scale 2 so that DoEffect can show each one and shrink it to 1.
            // The fiber id is kept so that a stop event can end the fiber.
            List<Award> list = SetAwardList(value, 2.0f);
            for (int i = 0; i < list.Count; i++)
                awardObjList[i].SetActive(false);

            coroutineID = God.RunFiber(ShowAward(list), 0.0f);
        }
    }

    /// <summary>
    /// 设置基本奖励
    /// </summary>
    /// <param name="awardList">奖励物品列表</param>
    /// <param name="scale">奖励物品缩放</param>
    public List<Award> SetAwardList(AwardList awardList, float scale = 1.0f)
    {
        // Experience and coin amounts come from the first award of each type and only fill labels.
        // All other awards become icons and form the returned list. A null list leaves the view
        // unchanged and returns an empty list.
        List<Award> list = new List<Award>();

        if (awardList != null)
        {

            //经验
            if (expLabel != null && awardList.GetAwardByGodItemType(GodItemType.EXP).Count > 0)
            {
                Award expAward = awardList.GetAwardByGodItemType(GodItemType.EXP)[0];
                GodUnityUtil.SetLabelText(expLabel, expAward.Num.ToString(), GodColor.WHITE, UILabel.Effect.Shadow);
            }

            //金币
            if (coinLabel != null && awardList.GetAwardByGodItemType(GodItemType.RESOURCES).Count > 0)
            {
                Award coinAward = awardList.GetAwardByGodItemType(GodItemType.RESOURCES)[0];
                GodUnityUtil.SetLabelText(coinLabel, coinAward.Num.ToString(), GodColor.WHITE, UILabel.Effect.Shadow);
            }

            //物品
            foreach (Award award in awardList.GetAwardList())
            {
                if (!award.IsExp && !award.IsResource)
                    list.Add(award);
            }

            if (list.Count <= 0)
                GodUnityUtil.SetLabelText(unAwardLabel, "未获得物品", GodColor.YELLOW, UILabel.Effect.Shadow);
            else
                GodUnityUtil.SetLabelText(unAwardLabel, string.Empty, GodColor.YELLOW, UILabel.Effect.Shadow);

            awardObjList = GodUnityUtil.GetShowGameObjectList(award, list.Count, awardObjList, awardCon, false);

            for (int i = 0; i < list.Count; i++)
            {
                PackageIconController controller = awardObjList[i].GetComponent<PackageIconController>();
                controller.SetIcon(list[i], 1.0f);
                controller.SetNum(list[i].Num.ToString(), GodColor.WHITE);
                Transform go = awardObjList[i].transform;
                go.localPosition = Vector3.zero;
                // Four icons per row, 118 apart: i = 5 lands in column 1, row 1, at (118, -118).
                go.localPosition = new Vector3(118 * (i % 4), -118 * (i / 4), 0.0f);
                go.localScale = new Vector3(scale, scale, scale);
                UIEventListener.Get(awardObjList[i]).onClick = OnClickAwardHandler;
            }

            // Row count, rounded up. Five icons give 2 rows, which puts the line at -118*2+50 =
            // -186 and the height at 118*2+95 = 331. With one row or none, the fixed -70 and 183
            // are used.
            var line = System.Math.Ceiling((double)list.Count / 4.0f);

            if (this.line != null)
                this.line.transform.localPosition = new Vector3(0.0f, line > 1 ? (float)(-118 * line + 50.0f) : -70.0f, 0.0f);

            height = line > 1 ? (int)(118 * line + 95.0f) : 183;
        }

        return list;
    }

    IEnumerator ShowAward(List<Award> list)
    {
        for (int i = 0; i < list.Count; i++)
        {
            // Icons appear strictly in order, and each one waits for its tween plus the configured
            // spacing delay.
            yield return DoEffect(awardObjList[i]);
        }
        yield return null;
        CampaignEventsEx.GetCampaignEvents(God.Context).onShowMopUpAwardCompeted.Trigger(this, null);
    }

    IEnumerator DoEffect(GameObject obj)
    {
        // Kills any tween still running so that only one icon animates at a time.
        if (tw != null)
        {
            tw.Kill();
            tw = null;
        }

        finishShow = false;

        obj.SetActive(true);
        Transform trans = obj.transform;
        TweenParms tp = new TweenParms();
        tp.OnComplete(DoEffectFinishCallback);
        tp.Prop("localScale", new Vector3(1, 1, 1));
        tp.AutoKill(true);
        tw = HOTween.To(trans, God.GetPValue().GetFloat("CAMPAIGN_MOP_UP_AWARD_MOVE_TIME"), tp);

        // Polls each frame until the tween's OnComplete sets finishShow.
        while (!finishShow)
        {
            yield return null;
        }
        yield return new WaitForSeconds(God.GetPValue().GetFloat("CAMPAIGN_MOP_UP_AWARD_APPEAR_SPACE_TIME"));
    }

    void DoEffectFinishCallback()
    {
        finishShow = true;
    }

    /// <summary>
    /// 奖励物品点击回调
    /// </summary>
    /// <param name="obj">奖励图标</param>
    void OnClickAwardHandler(GameObject obj)
    {
        ToolTipsManager.GetInstance().ShowTips(obj.GetComponent<PackageIconController>().ItemID, string.Empty);
    }

    /// <summary>
    /// 获取当前对象的高度
    /// </summary>
    public int Height
    {
        get { return height; }
    }
}
