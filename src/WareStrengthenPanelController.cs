/*
 * Drives the artifact strengthening panel. A click event on the equipment display selects a ware,
 * and the panel then shows its level, ability values and coin cost. The two buttons send single or
 * one-key strengthen requests to WareService and are locked while a request is pending. Server
 * results arrive as ware events, and the result handler reads the shared
 * WareOneKeyStrengthenResult domain to show level and ability gains and play crit labels. Setting
 * Fighter only raises a flag, and Update pushes the selection and fighter into the equipment
 * display on the next frame. Handlers are added in OnEnable and removed in OnDisable.
 */
using UnityEngine;
using bralania.god.ware;
using bralania.god.common;
using bralania.god.basal;
using bralania.core;
using System;
using bralania.god.server;
using bralania.god.fighter;
using System.Collections.Generic;
using bralania.god.main;
using System.Collections;
using Holoville.HOTween;
using System.Text;

/// <summary>
/// 神器强化面板控制
/// </summary>
class WareStrengthenPanelController : MonoBehaviour
{
    /// <summary>
    /// 武器，装备显示所在父容器
    /// </summary>
    public GameObject wareEquipContainer;
    /// <summary>
    /// 选择神器显示所在父容器
    /// </summary>
    public GameObject selectWareContainer;
    /// <summary>
    /// Btn强化
    /// </summary>
    public GameObject strengthenBtn;
    /// <summary>
    /// Btn一键强化
    /// </summary>
    public GameObject oneKeyStrengthenBtn;
    /// <summary>
    /// Lab等级显示
    /// </summary>
    public GameObject levelLabel;
    /// <summary>
    /// Lab属性显示
    /// </summary>
    public GameObject attributeLabel;
    /// <summary>
    /// Lab额外等级显示
    /// </summary>
    public GameObject addLevelLabel;
    /// <summary>
    /// Lab额外属性显示
    /// </summary>
    public GameObject addAttributeLabel;
    /// <summary>
    /// Lab强化消耗描述显示
    /// </summary>
    public GameObject costDescLabel;
    /// <summary>
    /// Lab强化消耗显示
    /// </summary>
    public GameObject costLabel;
    /// <summary>
    /// Con数据动画移动所在父容器
    /// </summary>
    public GameObject moveContainer;
    /// <summary>
    /// Lab数据动画Label
    /// </summary>
    public GameObject moveLabel;
    /// <summary>
    /// Bg属性背景
    /// </summary>
    public GameObject attrBg1;
    /// <summary>
    /// 属性背景
    /// </summary>
    public GameObject attrBg2;
    /// <summary>
    /// 神器宿主
    /// </summary>
    private Fighter fighter;
    /// <summary>
    /// 数据宿主设置是否改变
    /// </summary>
    private bool isChanged;
    /// <summary>
    /// 武器装备显示控制脚本
    /// </summary>
    private WareEquipController wareEquipController;
    /// <summary>
    /// 选择神器图标控制脚本
    /// </summary>
    private SelectWareController selectWareController;
    /// <summary>
    /// 强化按钮的碰撞盒
    /// </summary>
    private BoxCollider strengthenBtnBC;
    /// <summary>
    /// 强化按钮的按与松开后广播消息
    /// </summary>
    private UIButton strengthenBtnUIB;
    /// <summary>
    /// 一键强化按钮的碰撞盒
    /// </summary>
    private BoxCollider oneKeyStrengthenBtnBC;
    /// <summary>
    /// 一键强化按钮的按广播消息
    /// </summary>
    private UIButton oneKeyStrengthenBtnUIB;
    /// <summary>
    /// 强化动画
    /// </summary>
    private Tweener ht;
    /// <summary>
    /// 动画数据列表
    /// </summary>
    private List<GameObject> moveList;

    /// <summary>
    /// 初始化
    /// </summary>
    private void Awake(){
        // Caches components from the serialized GameObjects; later methods such as
        // ResetStrengthenBtnState and Reset dereference these without checks, so each lookup must
        // succeed here.
        wareEquipController = wareEquipContainer.GetComponent<WareEquipController>();
        selectWareController = selectWareContainer.GetComponent<SelectWareController>();
        strengthenBtnBC = strengthenBtn.GetComponent<BoxCollider>();
        strengthenBtnUIB = strengthenBtn.GetComponent<UIButton>();
        oneKeyStrengthenBtnBC = oneKeyStrengthenBtn.GetComponent<BoxCollider>();
        oneKeyStrengthenBtnUIB = oneKeyStrengthenBtn.GetComponent<UIButton>();
    }

    /// <summary>
    /// 第一次启动
    /// </summary>
    private void Start(){
        GodUnityUtil.SetLabelText(costDescLabel, "消耗:", GodColor.YELLOW, UILabel.Effect.Shadow);
    }

    /// <summary>
    /// 响应事件绑定
    /// </summary>
    private void OnEnable(){
        // Reset runs before handlers are attached, so a re-opened panel starts with no ware
        // selected, empty level and ability labels, a cost of "0" and both buttons clickable.
        Reset();
        UIEventListener.Get(strengthenBtn).onClick = OnClickStrengthenBtnHandler;
        UIEventListener.Get(oneKeyStrengthenBtn).onClick = OnClickOneKeyStrengthenBtnHandler;
        // Each Add here has a matching Remove in OnDisable, so the handlers stop firing while the
        // panel is hidden.
        WareEventsEX.GetWareEvents(God.Context).onChangedWareStrengthenResult.Add(OnChangedWareStrengthenResultHandler);
        MainEventsEx.GetMainEvents(God.Context).onResourceChanged.Add(ResourceChangedHandler);
        WareEventsEX.GetWareEvents(God.Context).onClickWareEquip.Add(OnClickWareEquipHandler);
        WareEventsEX.GetWareEvents(God.Context).onUpdate.Add(OnDelayUpdateHandler);
        FighterEventsEX.GetFighterEvents(God.Context).onFighterOwnerChanged.Add(OnFighterOwnerChangedHandler);
    }

    /// <summary>
    /// 响应事件移除
    /// </summary>
    private void OnDisable(){
        // Buttons are made clickable again on disable, so a request still pending when the panel
        // closes does not leave them locked the next time it opens.
        ResetStrengthenBtnState(true);
        WareEventsEX.GetWareEvents(God.Context).onChangedWareStrengthenResult.Remove(OnChangedWareStrengthenResultHandler);
        MainEventsEx.GetMainEvents(God.Context).onResourceChanged.Remove(ResourceChangedHandler);
        WareEventsEX.GetWareEvents(God.Context).onClickWareEquip.Remove(OnClickWareEquipHandler);
        WareEventsEX.GetWareEvents(God.Context).onUpdate.Remove(OnDelayUpdateHandler);
        FighterEventsEX.GetFighterEvents(God.Context).onFighterOwnerChanged.Remove(OnFighterOwnerChangedHandler);
    }

    /// <summary>
    /// 重置强化按钮的状态
    /// </summary>
    /// <param name="b">true可按 false不可按</param>
    private void ResetStrengthenBtnState(bool b) {
        // Turning off the BoxCollider is what stops clicks; setting the UIButton state to Normal
        // clears any pressed or hover tint that would otherwise remain while the collider is off.
        strengthenBtnBC.enabled = b;
        strengthenBtnUIB.state = UIButtonColor.State.Normal;
        oneKeyStrengthenBtnBC.enabled = b;
        oneKeyStrengthenBtnUIB.state = UIButtonColor.State.Normal;
    }

    /// <summary>
    /// 英雄切换
    /// </summary>
    /// <param name="info">事件参数</param>
    private void OnFighterOwnerChangedHandler(EventInfo<EventArgs, object> info){
        // The selection is cleared first, then the owner's selected fighter goes through the
        // Fighter property, so Update forwards it to the equipment display next frame.
        Reset();
        Fighter = GetFighterOwner().SelectedFighter;
    }

    /// <summary>
    /// 重置状态
    /// </summary>
    private void Reset() {
        selectWareController.ResetIcon();
        // FighterWare is null after this; OnDelayUpdateHandler and ResourceChangedHandler check
        // for null, while SetData and the strengthen-result handler use it directly.
        FighterWare = null;
        wareEquipController.SelectFighterWare = null;
        ResetAbility();
        ResetAddLabel();
        ResetCost();
        ResetStrengthenBtnState(true);
    }

    /// <summary>
    /// 延迟刷新
    /// </summary>
    /// <param name="info">事件参数</param>
    private void OnDelayUpdateHandler(EventInfo<EventArgs, object> info) {
        // Refreshes only a worn ware: the fighter is looked up again by the ware's FighterID and
        // the ware by ItemID, so the panel redraws from the updated copy, and assigning Fighter
        // marks isChanged.
        if (FighterWare != null && FighterWare.IsWear()){
            long fighterID = FighterWare.Ware.FighterID;
            FighterWare = GetFighterOwner().GetFighter(fighterID).GetWareByItemID(FighterWare.Ware.ItemID);
            Fighter = GetFighterOwner().GetFighter(fighterID);
            SetData();
        }
    }

    /// <summary>
    /// 点击武器装备显示
    /// </summary>
    /// <param name="info">事件参数</param>
    private void OnClickWareEquipHandler(EventInfo<ClickWareEquipEventArgs, object> info){
        // A new click replaces the selection, redraws every label from it and makes both buttons
        // clickable again.
        FighterWare = info.Args.FighterWare;
        SetData();
        ResetStrengthenBtnState(true);
    }

    /// <summary>
    /// 设置数值
    /// </summary>
    private void SetData() {
        // Feeds the icon controller; the click handlers later read the selection back from
        // selectWareController rather than from FighterWare.
        selectWareController.FighterWare = FighterWare;
        SetAbility();
        // At max level the extra-level label shows the full-level text and the cost shows "-";
        // otherwise earlier gains are cleared and the cost is recalculated.
        if (FighterWare.Ware.IsMaxStrLevel()){
            SetLimit();
        }else {
            ResetAddLabel();
            SetCostLabel();
        }
    }

    /// <summary>
    /// 设置属性
    /// </summary>
    private void SetAbility(){
        // A white caption followed by a yellow value; for example, level 3 shows "等级:" then "3级".
        GodUnityUtil.SetLabelText(levelLabel, GodUnityUtil.GetAndSetColorStr("等级:",GodColor.WHITE) + GodUnityUtil.GetAndSetColorStr(FighterWare.Ware.StrLevel.ToString() + "级",GodColor.YELLOW), UILabel.Effect.Shadow);
        StringBuilder sb = new StringBuilder();
        // Builds one line per ability: a white description with a colon, then the yellow current
        // value, then a newline.
        foreach (FightAbility fa in FighterWare.Ware.GetAbilitysList()){
            sb.Append(GodUnityUtil.GetAndSetColorStr(FightAbilitys.GetDesc(fa) + ":",GodColor.WHITE));
            sb.Append(GodUnityUtil.GetAndSetColorStr(FighterWare.Ware.GetAbilityValue(fa).ToString(), GodColor.YELLOW));
            sb.Append("\n");
        }
        // Backgrounds follow the ability count: none for zero abilities, the first for one, and
        // both for two or more.
        attrBg1.SetActive(FighterWare.Ware.GetAbilitysList().Count > 0);
        attrBg2.SetActive(FighterWare.Ware.GetAbilitysList().Count > 1);
        GodUnityUtil.SetLabelText(attributeLabel, sb.ToString(), UILabel.Effect.Shadow);
    }

    /// <summary>
    /// 清除属性
    /// </summary>
    private void ResetAbility(){
        GodUnityUtil.SetLabelText(levelLabel, string.Empty, UILabel.Effect.Shadow);
        GodUnityUtil.SetLabelText(attributeLabel, string.Empty, UILabel.Effect.Shadow);
    }

    /// <summary>
    /// 资源变化
    /// </summary>
    /// <param name="info">事件参数</param>
    private void ResourceChangedHandler(EventInfo<ResourceChangedArgs, object> info) {
        if (FighterWare != null) {
            SetCostLabel();
        }
    }

    /// <summary>
    /// 每帧刷新
    /// </summary>
    private void Update(){
        // isChanged is set by the Fighter setter. Pushing the values here moves the equipment
        // display update to the next frame, and several assignments within one frame cause a
        // single push.
        if (isChanged){
            isChanged = false;
            wareEquipController.SelectFighterWare = selectWareController.FighterWare;
            wareEquipController.Fighter = fighter;
            wareEquipController.IsStrengthen = true;
        }
    }

    /// <summary>
    /// 神器强化信息返回处理
    /// </summary>
    /// <param name="info">事件参数</param>
    private void OnChangedWareStrengthenResultHandler(EventInfo<EventArgs,object> info) {
        // The result domain holds the step list from the last request. With more than one step the
        // last is used, otherwise the first, so ret carries the final level reached.
        WareOneKeyStrengthenResult result = God.GetDomain<WareOneKeyStrengthenResult>();
        int strengthenCount = result.WareStrengthenResultList.Count;
        WareStrengthenResult ret;
        if (strengthenCount > 1){
            ret = result.GetLastWareStrengthenResult();
        }else{
            ret = result.GetFirstWareStrengthenResult();
        }
        if (ret != null){
            // Compares against the max level of the ware still held in FighterWare, which keeps
            // its pre-strengthen values at this point.
            int maxLevel = FighterWare.Ware.MaxStrLevel;
            int nowLevel = ret.Level;
            if (nowLevel >= maxLevel){
                SetLimit();
            } else{
                Fighter f;
                // When the step carries its own fighter, that step's UpLevel is shown. Otherwise
                // the result's fighter is used and the total added level of all steps is shown.
                if (ret.Fighter != null){
                    f = ret.Fighter;
                    int deltaLevel = ret.UpLevel;
                    GodUnityUtil.SetLabelText(addLevelLabel, "+" + deltaLevel, GodColor.GREEN, UILabel.Effect.Shadow);
                }else{
                    f = result.Figther;
                    GodUnityUtil.SetLabelText(addLevelLabel, "+" + result.GetTotalAddLevel(), GodColor.GREEN, UILabel.Effect.Shadow);
                }
                // Prepares one move label per step in moveContainer, so DoAnime can index moveList
                // by step number.
                moveList = GodUnityUtil.GetShowGameObjectList(moveLabel, strengthenCount, moveList, moveContainer, false);
                God.RunFiber(DoAnime(), 0.0f);
                // Each gain is the new ware's ability value minus the displayed ware's value; for
                // example, 120 after and 100 before gives "+20". Abilities with no gain add no
                // line, so these lines need not line up with the ability list.
                Ware w = f.GetWareByItemID(FighterWare.Ware.ItemID).Ware;
                List<FightAbility> fas = w.GetAbilitysList();
                StringBuilder sb = new StringBuilder();
                foreach (FightAbility fa in fas){
                    int delta = w.GetAbilityValue(fa) - FighterWare.Ware.GetAbilityValue(fa);
                    if (delta>0){
                        sb.Append("+");
                        sb.Append(delta);
                        sb.Append("\n");
                    }
                }
                GodUnityUtil.SetLabelText(addAttributeLabel, sb.ToString(), GodColor.GREEN, UILabel.Effect.Shadow);
            }
        }
    }

    /// <summary>
    /// 强化动画
    /// </summary>
    /// <returns>等待时间</returns>
    private IEnumerator DoAnime(){
        // Walks the steps in order and resets each label's position and scale. Only a step with
        // UpLevel above 1 shows its label and waits for its animation; for steps with UpLevel 1,
        // 2, 1, one label "暴击X2" appears.
        List<WareStrengthenResult> list = God.GetDomain<WareOneKeyStrengthenResult>().WareStrengthenResultList;
        for (int i = 0; i < list.Count; i++){
            WareStrengthenResult result = list[i];
            int rate = list[i].UpLevel;
            GodUnityUtil.ResetPosition(moveList[i]);
            GodUnityUtil.ResetScale(moveList[i]);
            if (rate > 1){
                moveList[i].SetActive(true);
                yield return ShowAnime(rate, moveList[i]);
            }
            moveList[i].SetActive(false);
        }
        // Both buttons become clickable again only after every step has been walked.
        ResetStrengthenBtnState(true);
    }

    /// <summary>
    /// 显示动画
    /// </summary>
    /// <param name="rate">暴击倍率</param>
    /// <param name="obj">动画对象</param>
    /// <returns>下一帧执行</returns>
    private IEnumerator ShowAnime(int rate, GameObject obj){
        // The label starts at full alpha and triple scale, then shrinks to 1.5 in 0.1 s. After a
        // 0.35 s delay it fades over 0.5 s and rises to y=80 over 0.4 s. Each tween kills itself
        // when done, and ht keeps only the last one.
        GodUnityUtil.SetLabelText(obj, "暴击X" + rate, GodColor.PURPLE, UILabel.Effect.Shadow);
        UILabel moveLabelUIL = obj.GetComponent<UILabel>();
        moveLabelUIL.alpha = 1.0f;
        Vector3 scale = obj.transform.localScale;
        scale.x = 3f;
        scale.y = 3f;
        scale.z = 3f;
        obj.transform.localScale = scale;

        scale.x = 1.5f;
        scale.y = 1.5f;
        scale.z = 1.5f;
        TweenParms param = new TweenParms();
        param.Prop("localScale", scale);
        param.AutoKill(true);
        ht = HOTween.To(obj.transform, 0.1f, param);

        param = new TweenParms();
        param.Prop("alpha", 0.0f);
        param.Delay(0.35f);
        param.AutoKill(true);
        ht = HOTween.To(moveLabelUIL, 0.5f, param);

        param = new TweenParms();
        param.Prop("localPosition", new Vector3(0, 80f, 0));
        param.Delay(0.35f);
        param.AutoKill(true);
        ht = HOTween.To(obj.transform, 0.4f, param);

        // The coroutine returns after 0.4 s, so the next step's label starts before this one
        // finishes fading, which ends at 0.35 + 0.5 = 0.85 s.
        yield return new WaitForSeconds(0.4f);
    }

    /// <summary>
    /// 清除额外数值
    /// </summary>
    private void ResetAddLabel() {
        GodUnityUtil.SetLabelText(addAttributeLabel, string.Empty, UILabel.Effect.Shadow);
        GodUnityUtil.SetLabelText(addLevelLabel, string.Empty, UILabel.Effect.Shadow);
    }

    /// <summary>
    /// 设置最大等级
    /// </summary>
    private void SetLimit() {
        StringBuilder sb = new StringBuilder();
        // The text is wrapped in color markup and set without a color argument, unlike the green
        // gain labels.
        sb.Append(GodUnityUtil.GetAndSetColorStr("(满级)",GodColor.GREEN));
        GodUnityUtil.SetLabelText(addLevelLabel, sb.ToString(), UILabel.Effect.Shadow);
        GodUnityUtil.SetLabelText(costLabel, "-", GodColor.WHITE, UILabel.Effect.Shadow);
    }

    /// <summary>
    /// 点击一键强化
    /// </summary>
    /// <param name="obj">点击对象</param>
    private void OnClickOneKeyStrengthenBtnHandler(GameObject obj) {
        God.AudioManager.PlayAudio(GodAudioName.COMMON_CLICK, false);
        // Reads the selection from the icon controller; a ware must be selected and worn before
        // any request is sent.
        FighterWare w = selectWareController.FighterWare;
        if (w != null && w.IsWear()) {
            if (w.Ware.IsMaxStrLevel()) {
                ShowTip("该神器已达最高强化等级");
            }else{
                ResetStrengthenBtnState(false);
                // Buttons are locked before the request, which passes the fighter ID, the ware ID
                // and 5 to OneKeyStrengthen.
                God.GetService<WareService>().OneKeyStrengthen(w.Ware.FighterID, w.Ware.ID, 5, OneKeyStrengthenSuccCallback);
            }
        }else {
            ShowTip("请选择强化的神器");
        }
    }

    /// <summary>
    /// 一键强化成功
    /// </summary>
    /// <param name="response">响应信息</param>
    private void OneKeyStrengthenSuccCallback(GodResponse response) {
        if (response.Succeed) {
            WareOneKeyStrengthenResult result = God.GetDomain<WareOneKeyStrengthenResult>();
            List<WareStrengthenResult> list = result.WareStrengthenResultList;
            // Steps done open the pop-up that lists them. An empty result list means no step was
            // done; the buttons are enabled again here only when coins are short of the next cost.
            if (list.Count > 0) {
                God.AudioManager.PlayAudio(GodAudioName.WARE_STRENGTH, false);
                ShowIconEffect();
                God.AS.Load<GameObject>(WareAssetBundleName.WARE_PANEL, "WareOneKeyStrengthenPanel", LoadCallback);
            }else{
                // With no steps, the next cost is computed from the result fighter's copy of the
                // selected ware. If it exceeds current coins, a tip is shown and the buttons are
                // unlocked; if coins suffice, the buttons keep their state.
                Fighter proxy = result.Figther;
                FighterWare fw = proxy.GetWareByItemID(FighterWare.Ware.ItemID);
                long cost = fw.WareModel.GetStrengthenCost(fw.Ware.StrLevel);
                if (cost > GetResourceNumer()) {
                    ShowTip("金币不足");
                    ResetStrengthenBtnState(true);
                }
            }
        }
    }

    /// <summary>
    /// 一键强化回调
    /// </summary>
    /// <param name="obj">响应对象</param>
    private void LoadCallback(GameObject obj) {
        // The loaded pop-up is given the selected ware's ItemID, then opened through the pop-box
        // request event.
        obj.GetComponent<WareOneKeyStrengthenPanelController>().SetData(FighterWare.Ware.ItemID);
        MainEventsEx.GetMainEvents(God.Context).onRequestPopBoxOpen.Trigger(this,RequestPopBoxOpenArgs.Create(1,obj));
    }

    /// <summary>
    /// 点击强化
    /// </summary>
    /// <param name="obj">点击对象</param>
    private void OnClickStrengthenBtnHandler(GameObject obj) {
        God.AudioManager.PlayAudio(GodAudioName.COMMON_CLICK, false);
        FighterWare w = selectWareController.FighterWare;
        if (w != null && w.IsWear()) {
            if (w.Ware.IsMaxStrLevel()){
                ShowTip("该神器已达最高强化等级");
            }else{
                // Cost is checked before sending. With a cost of 500 and 400 coins, the shortage
                // tip appears and nothing is sent; with exactly 500 coins the request goes out,
                // because the test is <=.
                long cost = w.WareModel.GetStrengthenCost(w.Ware.StrLevel);
                if (cost <= GetResourceNumer()) {
                    ResetStrengthenBtnState(false);
                    God.GetService<WareService>().Strengthen(w.Ware.FighterID, w.Ware.ID, StrengthenSuccCallback);
                } else {
                    ShowTip("金币不足");
                }
            }
        } else {
            ShowTip("请选择强化的神器");
        }
    }

    /// <summary>
    /// 强化返回
    /// </summary>
    /// <param name="response">响应信息</param>
    private void StrengthenSuccCallback(GodResponse response) {
        // Only plays sound and the icon effect; labels and button state are updated when the
        // strengthen-result event arrives.
        if (response.Succeed) {
            God.AudioManager.PlayAudio(GodAudioName.WARE_STRENGTH, false);
            ShowIconEffect();
        }
    }

    /// <summary>
    /// 弹出提示
    /// </summary>
    /// <param name="tip">提示信息</param>
    private void ShowTip(string tip) {
        MainEventsEx.GetMainEvents(God.Context).onRequestTipBoxOpen.Trigger(this, TipBoxArgs.Create(tip, 1.5f));
    }

    /// <summary>
    /// 播放强化动画
    /// </summary>
    private void ShowIconEffect() {
        selectWareController.ShowEffect();
    }

    /// <summary>
    /// 设置花费
    /// </summary>
    private void SetCostLabel() {
        // The cost is for the current StrLevel. It is shown red when it exceeds coins and green
        // otherwise, so equal coins show green, matching the click check.
        long cost = FighterWare.WareModel.GetStrengthenCost(FighterWare.Ware.StrLevel);
        StringBuilder sb = new StringBuilder();
        if (cost > GetResourceNumer()) {
            sb.Append(GodUnityUtil.GetAndSetColorStr(cost.ToString(), GodColor.RED));
        }else {
            sb.Append(GodUnityUtil.GetAndSetColorStr(cost.ToString(),GodColor.GREEN));
        }
        GodUnityUtil.SetLabelText(costLabel, sb.ToString(), UILabel.Effect.Shadow);
    }

    /// <summary>
    /// 重置花费
    /// </summary>
    private void ResetCost() {
        GodUnityUtil.SetLabelText(costLabel, "0", GodColor.WHITE, UILabel.Effect.Shadow);
    }

    /// <summary>
    /// 神器对象
    /// </summary>
    public FighterWare FighterWare { get; private set; }

    /// <summary>
    /// 宿主更换
    /// </summary>
    public Fighter Fighter{
        get{
            return fighter;
        }
        set{
            // The setter only flags the change; Update forwards the new fighter on the next frame.
            fighter = value;
            isChanged = true;
        }
    }

    /// <summary>
    /// 英雄宿主
    /// </summary>
    /// <returns>英雄宿主</returns>
    private FighterOwner GetFighterOwner(){
        return God.GetDomain<FighterOwner>();
    }

    /// <summary>
    /// 获取资源数量
    /// </summary>
    /// <returns>资源数量</returns>
    private int GetResourceNumer() {
        // Counts coins only; the int result is compared with long costs elsewhere.
        return God.GetDomain<ResourceOwner>().GetResourceByType(ResourcesType.COIN).Number;
    }

}
