/*
 * Runs the reward screen that follows a box opening. Enabling the view marks it dirty. The next
 * Update refreshes the currency labels, box sprites, buy buttons and guarantee hint, then shakes
 * the closed box. A chain of HOTween completion callbacks follows: the shake ends, the opened box
 * drops, and the awards in TreasureBoxOwner.Awards appear, either as one item or one by one along
 * TEN_POSITION_LIST. The index field is shared across these callbacks. If an award matches the
 * current fighter-receive info, the chain pauses on the fighter receive view and resumes in
 * ViewCloseHandler. The buttons and hint appear only after the last award lands.
 */
using System;
using System.Collections.Generic;
using bralania.core;
using bralania.god.common;
using bralania.god.basal;
using bralania.god.fighter;
using bralania.god.package;
using bralania.god.treasurebox;
using UnityEngine;
using bralania.god.main;
using bralania.god.player;
using bralania.god.server;
using Holoville.HOTween;

/// <summary>
/// 宝箱奖励UI控制器
/// </summary>
public class TreasureBoxAwardUIController : MonoBehaviour
{
    /// <summary>
    /// 钻石文本
    /// </summary>
    public GameObject diamondNumLabel;    
    /// <summary>
    /// 金币文本
    /// </summary>
    public GameObject coinNumLabel;
    /// <summary>
    /// 宝箱奖励项
    /// </summary>
    public GameObject awardItem;
    /// <summary>
    /// 宝箱图标
    /// </summary>
    public GameObject boxIcon;
    /// <summary>
    /// 宝箱图标动画
    /// </summary>
    public GameObject boxIconAnime;
    /// <summary>
    /// 开箱图标
    /// </summary>
    public GameObject openBoxIcon;
    /// <summary>
    /// 开箱图标动画
    /// </summary>
    public GameObject openBoxIconAnime;
    /// <summary>
    /// 操作按钮容器
    /// </summary>
    public GameObject operationContainer;
    /// <summary>
    /// 购买钻石宝箱容器
    /// </summary>
    public GameObject buyDiamondBox;
    /// <summary>
    /// 钻石花费
    /// </summary>
    public GameObject diamondCostLabel;  
    /// <summary>
    /// 购买金币宝箱容器
    /// </summary>
    public GameObject buyGoldBox;
    /// <summary>
    /// 金币花费
    /// </summary>
    public GameObject goldCostLabel;
    /// <summary>
    /// 金币十连花费
    /// </summary>
    public GameObject tenGoldCostLabel;

    /// <summary>
    /// Diamond-box guarantee hint. It is hidden on disable and shown together with the operation
    /// buttons after the awards are out.
    /// </summary>
    public GameObject infoLabel;
    /// <summary>
    /// 单抽展示项缓存
    /// </summary>
    private GameObject oneAwardItem;
    /// <summary>
    /// 多抽展示项缓存
    /// </summary>
    private List<GameObject> tenAwardItemList;
    /// <summary>
    /// 宝箱信息
    /// </summary>
    private TreasureBoxOwner owner;
    /// <summary>
    /// 是否改变
    /// </summary>
    private bool changed;
    /// <summary>
    /// Position of the award being shown in the multi-draw sequence. OnEnable resets it to 0 and
    /// ShowTenAwardComplete advances it.
    /// </summary>
    private int index;

    /// <summary>
    /// Latest fighter-receive info fetched by ShowFighterAnime. It is passed to each item so that a
    /// called fighter is shown as soul stones.
    /// </summary>
    private FighterReceiveInfo info;
    /// <summary>
    /// 多抽展示项位置
    /// </summary>
    static List<Vector3> TEN_POSITION_LIST = new List<Vector3>() {
        new Vector3(-370,190,0), 
        new Vector3(-185,190,0),
        new Vector3(0,190,0),
        new Vector3(185,190,0),
        new Vector3(370,190,0),   
        new Vector3(-370,30,0), 
        new Vector3(-185,30,0),
        new Vector3(0,30,0),
        new Vector3(185,30,0),
        new Vector3(370,30,0)
    };

    /// <summary>
    /// 启动
    /// </summary>
    private void Start()
    {
        owner = DomainUtil.TreasureBoxOwner;
       
        tenAwardItemList = new List<GameObject>();
    }

    /// <summary>
    /// 激活时
    /// </summary>
    private void OnEnable()
    {
        God.AudioManager.PlayAudio(GodAudioName.TREASURE_OPENBOX, false);
        
        // The dirty flag makes the next Update rebuild the screen and restart the box animation
        // for this opening.
        changed = true;
        index = 0;
    }

    /// <summary>
    /// 禁用时
    /// </summary>
    private void OnDisable()
    {
        // Resets the shown pieces so the next opening starts again from the closed box.
        openBoxIcon.SetActive(false);
        openBoxIconAnime.SetActive(false);
        if (oneAwardItem)
        {
            oneAwardItem.SetActive(false);
        }
        foreach (GameObject go in tenAwardItemList)
        {
            go.SetActive(false);
        }
        operationContainer.SetActive(false);
        infoLabel.SetActive(false);
    }

    /// <summary>
    /// 更新界面
    /// </summary>
    private void Update()
    {
        if (changed)
        {
            changed = false;
            Resource diamondRes = DomainUtil.ResourceOwner.GetResourceByType(ResourcesType.DIAMOND);
            GodUnityUtil.SetLabelText(diamondNumLabel, diamondRes.Number.ToString(), UILabel.Effect.Shadow);       //钻石
            Resource coinRes = DomainUtil.ResourceOwner.GetResourceByType(ResourcesType.COIN);
            GodUnityUtil.SetLabelText(coinNumLabel, coinRes.Number.ToString(), UILabel.Effect.Shadow);       //金币
            // Sprite names are built from the open box type name in lower case, with a "box_" or
            // "openedBox_" prefix.
            boxIcon.GetComponent<UISprite>().spriteName = "box_" + Enums.GetName(owner.OpenBoxType).ToLower();
            openBoxIcon.GetComponent<UISprite>().spriteName = "openedBox_" + Enums.GetName(owner.OpenBoxType).ToLower();

            TreasureBox box = owner.GetBoxByType(owner.OpenBoxType);
            // A gold box shows the gold panel with its single cost. If a ten-gold box exists, its
            // cost is shown too, and box is reassigned to it. Any other type uses the diamond
            // panel.
            if (box.Type == TreasureBoxType.GOLD)
            {
                buyGoldBox.SetActive(true);
                buyDiamondBox.SetActive(false);
                GodUnityUtil.SetLabelText(goldCostLabel, box.FirstNormalCost.GetExpectValue().ToString(), UILabel.Effect.Shadow);
                if(owner.HasBox(TreasureBoxType.TEN_GOLD))
                {
                    box = owner.GetBoxByType(TreasureBoxType.TEN_GOLD);
                    GodUnityUtil.SetLabelText(tenGoldCostLabel, box.FirstNormalCost.GetExpectValue().ToString(), UILabel.Effect.Shadow);
                }
            }
            else
            {
                GodUnityUtil.SetLabelText(diamondCostLabel, box.FirstNormalCost.GetExpectValue().ToString(), UILabel.Effect.Shadow);
                buyGoldBox.SetActive(false);
                buyDiamondBox.SetActive(true);
            }
            // Only a box of type DIAMOND shows the guarantee hint. For example, NeedTimes 3 shows
            // a yellow 3 in "再召3次必得诸神", and 0 shows "下次必得诸神". Other types clear the label.
            if (box.Type == TreasureBoxType.DIAMOND)
            {
                if (box.NeedTimes > 0)
                {
                    string num = GodUnityUtil.GetAndSetColorStr(box.NeedTimes.ToString(),GodColor.YELLOW);
                    GodUnityUtil.SetLabelText(infoLabel, "再召"+num+"次必得诸神", UILabel.Effect.Shadow);
                }
                else
                {
                    GodUnityUtil.SetLabelText(infoLabel, "下次必得诸神", UILabel.Effect.Shadow);
                }
            }
            else
            {
                GodUnityUtil.SetLabelText(infoLabel, string.Empty, UILabel.Effect.Shadow);
            }
            // 显示宝箱动画
            boxIcon.SetActive(true);
            // The box starts tilted -3 degrees and swings to +3 in 10 yoyo loops of 0.05 s, about
            // half a second of shaking, then ShowBoxIconComplete runs.
            Transform boxTrans = boxIcon.transform;
            boxTrans.localRotation = Quaternion.Euler(0, 0, -3);
            TweenParms showBoxParams = new TweenParms();
            showBoxParams.Prop("localRotation", new Vector3(0, 0, 3));
            showBoxParams.Loops(10, LoopType.Yoyo);
            showBoxParams.OnComplete(ShowBoxIconComplete);
            HOTween.To(boxTrans, 0.05f, showBoxParams);
        }
    }

    #region 按钮回调
    /// <summary>
    /// 关闭按钮点击事件
    /// </summary> 
    public void SureBtnClickHandler()
    {
        God.AudioManager.PlayAudio(GodAudioName.COMMON_CLICK, false);
        God.ViewManager.CloseView(ViewKeys.TREASURE_AWARD_VIEW);
    }

    /// <summary>
    /// 钻石添加按钮点击事件
    /// </summary>
    public void DiamondAddBtnClickHandler()
    {
        // Closes this view before opening the VIP charge view.
        God.ViewManager.CloseView(ViewKeys.TREASURE_AWARD_VIEW);
        DomainUtil.VIPOwner.OpenVIPView(VIPViewType.CHARGE);
    }

    /// <summary>
    /// 金币添加按钮点击事件
    /// </summary>
    public void CoinAddBtnClickHandler()
    {
		ConfirmBoxManager.GetInstance().OpenConfirmBox(ConfirmBoxType.BUY_RES_BOX, ResourcesType.COIN);
    }

    /// <summary>
    /// 金币十连按钮点击事件
    /// </summary>
    public void BuyTenGoldClickHandler()
    {
        God.AudioManager.PlayAudio(GodAudioName.COMMON_CLICK, false);
        // Sends the open request first. A successful response opens this view again with the new
        // awards.
        God.GetService<TreasureBoxService>().OpenBox((int)TreasureBoxType.TEN_GOLD);
        God.ViewManager.CloseView(ViewKeys.TREASURE_AWARD_VIEW);
    }

    /// <summary>
    /// 购买按钮点击事件
    /// </summary>
    public void BuyBtnClickHandler()
    {
        God.AudioManager.PlayAudio(GodAudioName.COMMON_CLICK, false);
        TreasureBoxType type = owner.OpenBoxType;
        TreasureBox box = owner.GetBoxByType(owner.OpenBoxType);
        // Only the ten-diamond draw asks for confirmation, with the cost taken from
        // GetOneCostDesc. Every other type opens at once.
        if (type == TreasureBoxType.TEN_DIAMOND)
        {
            string info = string.Format("确认花费{0}钻石进行钻石十连？", box.GetOneCostDesc());
            Action callback = BuyTenDiamondCallback;
            ConfirmBoxManager.GetInstance().OpenConfirmBox(ConfirmBoxType.DEFAULT_BOX ,info, callback);
        }
        else
        {
            God.GetService<TreasureBoxService>().OpenBox((int)owner.OpenBoxType);
            God.ViewManager.CloseView(ViewKeys.TREASURE_AWARD_VIEW);
        }
    }
    #endregion

    /// <summary>
    /// 宝箱出现动画回调
    /// </summary>
    private void ShowBoxIconComplete()
    {
        boxIcon.SetActive(false);
        boxIconAnime.SetActive(true);
        openBoxIcon.SetActive(true);

        // Puts the opened box at y 0, then after a 1 s delay drops it to y -135 over 0.1 s. The
        // start callback hides the closed-box animation.
        Transform openBoxTrans = openBoxIcon.transform;
        Vector3 vec = openBoxTrans.localPosition;
        vec.y = 0;
        openBoxTrans.localPosition = vec;
        vec.y = -135;
        TweenParms showOpenBoxParams = new TweenParms();
        showOpenBoxParams.Prop("localPosition", vec);
        showOpenBoxParams.Delay(1);
        showOpenBoxParams.OnComplete(ShowOpenBoxIconComplete);
        showOpenBoxParams.OnStart(ShowOpenBoxIconStart);
        HOTween.To(openBoxTrans, 0.1f, showOpenBoxParams);
    }

    /// <summary>
    /// 宝箱打开动画开始回调
    /// </summary>
    private void ShowOpenBoxIconStart()
    {
        boxIconAnime.SetActive(false);
    }

    /// <summary>
    /// 宝箱打开动画回调
    /// </summary>
    private void ShowOpenBoxIconComplete()
    {
        openBoxIconAnime.SetActive(true);

        List<Award> awards = owner.Awards;
        // Checks the first award for the fighter view before showing anything. If that view opens,
        // ViewCloseHandler continues the sequence.
        if (!ShowFighterAnime(awards[0]))
        {
            if (awards.Count == 1)
            {
                ShowOneAward();
            }
            else
            {
                ShowTenAward();
            }
        }
    }

    /// <summary>
    /// 单抽动画回调
    /// </summary>
    private void ShowOneAwardComplete()
    {
        operationContainer.SetActive(true);
        infoLabel.SetActive(true);
    }

    /// <summary>
    /// 多抽动画回调
    /// </summary>
    private void ShowTenAwardComplete()
    {
        // Each item's tween calls back here, so items appear one after another. If the fighter
        // view opens for an award, ShowTenAward is skipped and ViewCloseHandler resumes at the
        // same index.
        ++index;
        List<Award> awards = owner.Awards;
        if (index < awards.Count)
        {
            if (!ShowFighterAnime(awards[index]))
            {
                ShowTenAward();
            }
        }
        // Checked outside the branch above, so the buttons appear once the last item's tween
        // completes.
        if (index == owner.Awards.Count)
        {
            operationContainer.SetActive(true);
            infoLabel.SetActive(true);
        }
    }

    /// <summary>
    /// 显示单抽物品
    /// </summary>
    private void ShowOneAward()
    {
        // The single-award item is created once and reused across openings.
        if (oneAwardItem == null)
        {
            oneAwardItem = Instantiate(awardItem);
            GodUnityUtil.AddChildAndReset(oneAwardItem, gameObject);
        }
        oneAwardItem.SetActive(true);
        oneAwardItem.GetComponent<BoxAwardItemController>().UpdateByData(owner.Awards[0], this.info);
        Transform trans = oneAwardItem.transform;
        // Rises from the opened box's y of -135 to 30 in 0.2 s and keeps its x.
        Vector3 vec = trans.localPosition;
        vec.y = -135;
        oneAwardItem.transform.localPosition = vec;
        vec.y = 30;
        TweenParms showOpenBoxParams = new TweenParms();
        showOpenBoxParams.Prop("localPosition", vec);
        showOpenBoxParams.OnComplete(ShowOneAwardComplete);
        HOTween.To(trans, 0.2f, showOpenBoxParams);
    }

    /// <summary>
    /// 显示多抽物品
    /// </summary>
    private void ShowTenAward()
    {
        List<Award> awards = owner.Awards;
        if (index < awards.Count)
        {
            GameObject oneItem;
            Award award = awards[index];
            // Reuses the cached item at this index if there is one. Otherwise it creates one and
            // appends it, so the cache grows to the largest draw shown.
            if (tenAwardItemList.Count > index)
            {
                oneItem = tenAwardItemList[index];
            }
            else
            {
                oneItem = Instantiate(awardItem);
                GodUnityUtil.AddChildAndReset(oneItem, gameObject);
                tenAwardItemList.Add(oneItem);
            }
            oneItem.SetActive(true);

            Transform trans = oneItem.transform;
            Vector3 vec = trans.localPosition;
            // Every item starts at the opened box position (0, -135) and flies to its slot.
            vec.x = 0;
            vec.y = -135;
            oneItem.transform.localPosition = vec;
            oneItem.GetComponent<BoxAwardItemController>().UpdateByData(award, this.info);

            TweenParms showOpenBoxParams = new TweenParms();
            showOpenBoxParams.Prop("localPosition", TEN_POSITION_LIST[index]);
            showOpenBoxParams.OnComplete(ShowTenAwardComplete);
            HOTween.To(trans, 0.2f, showOpenBoxParams);
        }
    }

    /// <summary>
    /// 视图关闭处理器
    /// </summary>
    /// <param name="info"></param>
    private void ViewCloseHandler(EventInfo<ViewEventArgs, View> info)
    {
        // Only the fighter receive view closing resumes the sequence. The handler then removes
        // itself, so later view closes don't restart it. Resuming at the current index shows the
        // triggering award as a normal item.
        if (info.Sender.Key == ViewKeys.FIGHTER_RECEIVE_VIEW)
        {
            List<Award> awards = owner.Awards;
            if (awards.Count == 1)
            {
                ShowOneAward();
            }
            else
            {
                ShowTenAward();
            }
            God.Events.View.onClosed.Remove(ViewCloseHandler);
        }
    }

    /// <summary>
    /// 显示武将动画
    /// </summary>
    /// <param name="award"></param>
    /// <returns></returns>
    private bool ShowFighterAnime(Award award)
    {
        bool result = false;
        // Refreshes info on every call. A match needs a fighter award with the same ItemID as the
        // receive info.
        this.info = FighterReceiveManager.Create().CurFighterReceiveInfo;
        if (info != null && award.IsFighter && award.ItemID == info.ItemID)
        {
            result = true;
            God.ViewManager.OpenView(ViewKeys.FIGHTER_RECEIVE_VIEW);
            // Subscribes to view-close events. ViewCloseHandler removes this subscription.
            God.Events.View.onClosed.Add(ViewCloseHandler);
        }
        return result;
    }

    /// <summary>
    /// 购买钻石十连回调
    /// </summary>
    private void BuyTenDiamondCallback()
    {
        // Opens the current box type. From the confirm dialog, that is the ten-diamond box.
        God.GetService<TreasureBoxService>().OpenBox((int)owner.OpenBoxType);
        God.ViewManager.CloseView(ViewKeys.TREASURE_AWARD_VIEW);
    }
}
