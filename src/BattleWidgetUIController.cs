/*
 * Drives the in-battle HUD. InitData stores the battlefield and raises a flag, and the next Update
 * does the setup: it rebuilds the skill bar from the self lord's skills, creates a skill
 * interaction in auto or manual mode, starts two repeating fibers and sets button visibility from
 * the battle type and player level. One fiber refreshes the round and wave labels every 0.3 s. The
 * other waits until the battlefield reports a ready wave that needs a blood display, builds the
 * boss multi-bar once and then updates it on each tick. Update also watches the auto-battle
 * setting and swaps the interaction when it changes, and OnDisable undoes the registrations, the
 * interaction and the fibers that OnEnable and setup created.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using UnityEngine;
using bralania.core;
using bralania.god.main;
using bralania.god.basal;
using bralania.god.common;
using bralania.god.fighter;
using bralania.god.battle;
using bralania.god.battlestage;

public class BattleWidgetUIController : MonoBehaviour
{
    public GameObject topContainer;

    public GameObject pauseBtn;
    public GameObject roundLabel;
    public GameObject progressLabel;
    public GameObject coinLabel;
    public GameObject boxLabel;
    public GameObject operationContainer;

    public GameObject skillContainer;
    public GameObject skillItem;

    public GameObject energyBar;
    public UILabel energyLabel;
    public GameObject energyContainer;

    public GameObject boxContainer;
    public GameObject coinContainer;
    public GameObject progressContainer;

    public GameObject bloodsContainer;
    public GameObject head;
    public GameObject levelLabel;
    public GameObject nameLabel;
    public GameObject bloodNumContainer;
    public GameObject bloodNumGrid;
    public GameObject num;
    public GameObject bloodsProgressCon;
    public GameObject progressBar;
    public UIButton switchSpeedBtn;
    public UIButton autoBtn;
    public UIButton autoHideHPBarBtn;

    public GameObject coldDownContainer;

    public UISprite icon1;

    public UISprite icon2;

    // 技能栏
    private List<GameObject> skillItemList;

    /// <summary>
    /// Starts empty and is passed back into GetShowGameObjectList by InitBossData, whose returned
    /// list replaces it; UpdateBloods indexes it by bar index.
    /// </summary>
    private List<GameObject> progressItemList = new List<GameObject>();

    private StageBattlefield battleField;

    /// <summary>
    /// Set by InitData and cleared by the first Update that sees it, so the setup runs in the next
    /// frame and once per InitData call.
    /// </summary>
    private bool inited = false;

    /// <summary>
    /// Number of bar colours that InitBossData cycles through; it is read from configuration in
    /// Start.
    /// </summary>
    private int bloodsColorNum;

    /// <summary>
    /// Filled by GetBloodInfo: the index of the bar currently draining (0-based), the total bar
    /// count and the fill fraction of the current bar.
    /// </summary>
    private int bloodsIndex;
    private int bloodsMaxNum;
    private float bloodsPct;

    private List<GameObject> bloodsNumItemList;

    /// <summary>
    /// Both flags are reset in OnEnable, so a re-enabled widget builds the boss bar and the title
    /// layout again.
    /// </summary>
    private bool initBloodsCompeted = false;

    private bool initTitleCompeted = false;

    /// <summary>
    /// Fiber ids returned by God.RunFiber; OnDisable stops only the ids that are above zero.
    /// </summary>
    private uint coroutineID;
    
    private uint updateDataID;

    private StageSkillInteraction ssInteraction;
    
    /// <summary>
    /// Null until setup finds a self lord, and null again after OnDisable; while it has a value,
    /// Update compares it with the live setting every frame.
    /// </summary>
    private bool? lastAutoBattle;

    private void Start()
    {
        skillItemList = new List<GameObject>();
        // Coin and box counters start at 0 until battle code reports values.
        bloodsColorNum = God.GetPValue().GetInt("BATTLE_BLOODS_NUM", 0);
        UpdateCoinNum(0);
        UpdateGoodsNum(0);
    }

    private void OnEnable()
    {

        // The R1610 ratio moves three containers to fixed local positions; for other ratios the
        // positions from the scene are kept.
        if (God.ScreenRatioType == GodScreenRatioType.R1610)
        {
            topContainer.transform.localPosition = new Vector3(0, 351, 0);
            operationContainer.transform.localPosition = new Vector3(355, -323, 0);
            bloodsContainer.transform.localPosition = new Vector3(275, 295, 0);
        }

        // Hide the boss bar and the top bar and clear the init flags, so nothing shows until setup
        // and ReadyShowBloods rebuild them.
        initTitleCompeted = false;
        initBloodsCompeted = false;
        bloodsContainer.SetActive(false);
        bloodNumContainer.SetActive(true);
        topContainer.SetActive(false);
        
        // Registered here and removed in OnDisable, so guide operations reach this widget only
        // while it is enabled.
        MainEventsEx.GetMainEvents(God.Context).onGuideOperate.Add(GuideOperateHandler);
    }

    private void OnDisable()
    {
        MainEventsEx.GetMainEvents(God.Context).onGuideOperate.Remove(GuideOperateHandler);
        if (ssInteraction != null)
        {
            ssInteraction.Dispose();
            ssInteraction = null;
        }
        // Clearing this stops the per-frame auto-battle watch in Update until the next setup.
        lastAutoBattle = null;
        if (coroutineID > 0)
        {
            God.StopFiber(coroutineID);
        }
        if (updateDataID > 0)
        {
            God.StopFiber(updateDataID);
        }
        // Restores the three containers that InitTitle hides for TOTEM_SECRET battles, so the next
        // battle starts from the default layout.
        boxContainer.SetActive(true);
        coinContainer.SetActive(true);
        progressContainer.SetActive(true);

        bloodsContainer.SetActive(false);
    }

    private void Update()
    {
        if (inited)
        {
            // Cleared first, so the block below runs once for each InitData call.
            this.inited = false;

            // Skill items from an earlier setup are destroyed before new ones are made for the
            // current lord.
            foreach (GameObject oldSkillItem in skillItemList)
            {
                Destroy(oldSkillItem);
            }
            skillItemList.Clear();

            // 设置底部操作栏
            StageBattler battler = battleField.SelfLord;
            // Without a self lord the operation bar is hidden, no interaction is created and
            // lastAutoBattle stays null, so the auto-battle watch stays off.
            if (battler != null)
            {
                operationContainer.SetActive(true);

                IList<StageSkill> skillList = battleField.SelfLord.SkillList;
                int size = skillList.Count;
                for (int i = 0; i < size; i++)
                {
                    StageSkill skill = skillList[i];

                    // A new item is created per skill on every setup; items from an earlier setup
                    // were destroyed above.
                    GameObject skillItemObj = Instantiate(skillItem) as GameObject;
                    skillItemList.Add(skillItemObj);
                    Transform trans = skillItemObj.transform;
                    // The clone is parented under skillContainer; its scale is then forced to one.
                    GodUnityUtil.AddChildAndReset(skillItemObj, skillContainer);
                    skillItemObj.SetActive(skill.IsDisplay);
                    trans.localScale = Vector3.one;

                    StageSkillItemController ssic = skillItemObj.GetComponent<StageSkillItemController>();
                    // Each item gets its skill, its position in the list and the total count.
                    ssic.Init(skill, i, size);
                    // In DRAMA battles the skill items are set not to take clicks.
                    ssic.CanClick(battleField.Type != BattleType.DRAMA);
                }

                StageSkillInteraction.Type ssType = StageSkillInteraction.Type.MANUAL_BATTLE;
                // Storing the current mode here turns on the change check at the end of Update.
                lastAutoBattle = God.BattleSetting.IsAutoBattle(battleField.Type);
                if (lastAutoBattle.Value)
                {
                    ssType = StageSkillInteraction.Type.AUTO_BATTLE;
                }
                ssInteraction = StageSkillInteraction.Create(this, battler, skillItemList, energyBar, energyLabel, ssType); 
                ssInteraction.Start();
                // Fills the energy bar at once instead of waiting for the first MP update.
                UpdateMP(battleField.SelfLord.MP, battleField.SelfLord.MaxMP);
            }
            else
            {
                operationContainer.SetActive(false);
            }

            // Both fibers are started on each setup, and their ids are kept so OnDisable can stop
            // them.
            coroutineID = God.RunFiber(ReadyShowBloods());
            updateDataID = God.RunFiber(DoUpdateData()); 
            if (battleField.Type == BattleType.DRAMA)
            {  
                // 剧情战斗要设置为不允许点击
                topContainer.SetActive(false);
                switchSpeedBtn.gameObject.SetActive(false);
                autoBtn.gameObject.SetActive(false);
                autoHideHPBarBtn.gameObject.SetActive(false);
            }
            else
            {
                topContainer.SetActive(true);
                switchSpeedBtn.gameObject.SetActive(true);
                autoBtn.gameObject.SetActive(true);
                autoHideHPBarBtn.gameObject.SetActive(true);
            }
            // 城堡战或玩家等级小于5级不允许暂停战斗
            if (battleField.Type == BattleType.COLOSSEO ||
                battleField.Type == BattleType.UNION_WAR ||
                DomainUtil.Player.Level < 5)
            {
                pauseBtn.SetActive(false);
            }
            else
            {
                pauseBtn.SetActive(true);
            }
            // Refreshes the three button sprites to match the current battle settings.
            UpdateSwitchSpeedBtn();
            UpdateAutoBtn();
            UpdateAutoHideHPBarBtn();
        }

        // Rebuilds the interaction when the auto-battle setting has changed since the last check.
        // For example, if the stored value is false and the setting now reads true, an AUTO_BATTLE
        // interaction is made from the old one, the old one is disposed and the new one is
        // started.
        if (lastAutoBattle != null && 
            lastAutoBattle.Value != God.BattleSetting.IsAutoBattle(battleField.Type))
        {
            lastAutoBattle = God.BattleSetting.IsAutoBattle(battleField.Type);
            var syautoSSType = lastAutoBattle.Value? StageSkillInteraction.Type.AUTO_BATTLE : 
                            StageSkillInteraction.Type.MANUAL_BATTLE;
            // The new interaction is created from the old one before the old one is disposed.
            var autoSsInteraction = StageSkillInteraction.CreateByOld(ssInteraction, syautoSSType);
            ssInteraction.Dispose();
            autoSsInteraction.Start();
            ssInteraction = autoSsInteraction;
        }
    }

    /// <summary>
    /// Reads activeSelf, so it can report true while a parent object is inactive.
    /// </summary>
    public bool OperationVisible
    {
        get
        {
            return operationContainer.activeSelf;
        }
        set
        {
            operationContainer.SetActive(value);
        }
    }

    /// <summary>
    /// The setter switches the energy container along with the skills, but the getter checks only
    /// skillContainer.
    /// </summary>
    public bool SkillVisible
    {
        get
        {
            return skillContainer.activeSelf;
        }
        set
        {
            skillContainer.SetActive(value);
            energyContainer.SetActive(value);
        }
    }

    /// <summary>
    /// If the speed switch fails, the message it returns is shown for 1.5 s; the button sprite is
    /// refreshed in both cases.
    /// </summary>
    public void OnSwitchSpeedBtnClick()
    {
        string errorMsg;
        if (!God.BattleSetting.SwitchSpeed(out errorMsg))
        {
            MainEventsEx.GetMainEvents(God.Context).onRequestTipBoxOpen.Trigger(this, TipBoxArgs.Create(errorMsg, 1.5f));
        }
        UpdateSwitchSpeedBtn();
    }

    /// <summary>
    /// COLOSSEO and UNION_WAR battles return with a tip before any switch is tried, so their mode
    /// cannot be changed from here.
    /// </summary>
    public void OnAutoBtnClick()
    {
        BattleStage battleStage = God.CurrBattleStage;
        // 竞技场战一定自动
        if (battleStage.Battlefield.Type == BattleType.COLOSSEO)
        {
            MainEventsEx.GetMainEvents(God.Context).onRequestTipBoxOpen.Trigger(this, TipBoxArgs.Create("亲，竞技场只允许自动战斗哦～", 1.5f));
            return;
        }

        //攻城战一定自动
        if (battleStage.Battlefield.Type == BattleType.UNION_WAR)
        {
            MainEventsEx.GetMainEvents(God.Context).onRequestTipBoxOpen.Trigger(this, TipBoxArgs.Create("亲，城堡战只允许自动战斗哦～", 1.5f));
            return;
        }

        // When the switch fails, a configured tip is shown; when it succeeds, a tip appears only
        // if the new mode is manual.
        if (!God.BattleSetting.SwitchAutoBattle(battleField.Type))
        {
            //当前不可以切换状态
            string msg = God.GetPValue().GetText("AUTO_BATTLE_TIPS", string.Empty);
            MainEventsEx.GetMainEvents(God.Context).onRequestTipBoxOpen.Trigger(this, TipBoxArgs.Create(msg, 1.5f));
        }
        else
        {
            if (!God.BattleSetting.IsAutoBattle(battleField.Type))
            {
                //切换成功并且转为关闭状态。
                MainEventsEx.GetMainEvents(God.Context).onRequestTipBoxOpen.Trigger(this, TipBoxArgs.Create("将于下个回合恢复手动操作", 1.5f));
            }

        }
        // Only the sprite changes here; the interaction is swapped on a later frame by the
        // auto-battle check in Update.
        UpdateAutoBtn();
    }

    public void OnShowHPBtnClick()
    {
        God.BattleSetting.SwitchAutoHideHPBar();
        UpdateAutoHideHPBarBtn();
    }

    /// <summary>
    /// The sprite name is built from the speed index, so index 2 gives "sudu_2".
    /// </summary>
    private void UpdateSwitchSpeedBtn()
    {
        int index = God.BattleSetting.SpeedIndex;
        switchSpeedBtn.normalSprite = "sudu_" + index;
    }

    private void UpdateAutoBtn()
    {
        if (God.BattleSetting.IsAutoBattle(battleField.Type))
        {
            autoBtn.normalSprite = "quxiaozidong";
        }
        else
        {
            autoBtn.normalSprite = "zidong";
        }
    }

    private void UpdateAutoHideHPBarBtn()
    {
        if (God.BattleSetting.IsAutoHideHPBar)
        {
            autoHideHPBarBtn.normalSprite = "yincang";
        }
        else
        {
            autoHideHPBarBtn.normalSprite = "xianshi";
        }
    }

    /// <summary>
    /// Only stores the battlefield and raises the flag; the setup itself happens in the next
    /// Update.
    /// </summary>
    public void InitData(StageBattlefield battleField)
    {
        this.battleField = battleField;
        inited = true;
    }

    /// <summary>
    /// When maxMP is 0 or less, nothing is updated, which avoids a division by zero. For example,
    /// mp 30 and maxMP 120 set the slider to 0.25 and the label to "30/120".
    /// </summary>
    public void UpdateMP(int mp, int maxMP)
    {
        if (maxMP > 0)
        {
            energyBar.GetComponent<UISlider>().value = (float)mp / (float)maxMP;
            energyLabel.text = mp + "/" + maxMP;
        }
    }

    public void ShowWaitingTime()
    {
        coldDownContainer.SetActive(true);
    }
    
    public void HideWaitingTime()
    {
        coldDownContainer.SetActive(false);
    }

    /// <summary>
    /// Splits the number into decimal characters across two digit sprites. A one-digit value gets a
    /// leading zero, so 7 shows jishi_0 and jishi_7; for 12 the sprites are jishi_1 and jishi_2.
    /// </summary>
    public void UpdateWaitingTime(int time)
    {
      char[] chars=  time.ToString().ToCharArray();
      if (chars.Length == 1)
      {
          icon1.spriteName = "jishi/jishi_0";
          icon2.spriteName = "jishi/jishi_"+chars[0];
      }
      else
      {
          icon1.spriteName = "jishi/jishi_" + chars[0];
          icon2.spriteName = "jishi/jishi_" + chars[1];
      }

    }

    public void UpdateRound(int round, int maxRound)
    {
        GodUnityUtil.SetLabelText(roundLabel, "回合   " + round + "/" + maxRound, UILabel.Effect.Shadow);
    }

    public void UpdateWave(int progress, int maxProgress)
    {
        GodUnityUtil.SetLabelText(progressLabel, progress + "/" + maxProgress, UILabel.Effect.Shadow);
    }

    public void UpdateCoinNum(int num)
    {
        GodUnityUtil.SetLabelText(this.coinLabel, num.ToString(), UILabel.Effect.Shadow);
    }

    public void UpdateGoodsNum(int num)
    {
        GodUnityUtil.SetLabelText(this.boxLabel, num.ToString(), UILabel.Effect.Shadow);
    }

    /// <summary>
    /// Plays the click sound, pauses the battle only if it is not already paused, and always opens
    /// the stop-battle view.
    /// </summary>
    public void ParseBtnClickHandler()
    {
        God.AudioManager.PlayAudio(GodAudioName.COMMON_CLICK, false);
        BattleStage battleStage = God.GetElement<BattleStage>();
        if (!battleStage.IsPausing)
        {
            battleStage.Pause();
        }
        God.GetElement<BattleStage>().Battlefield.Root.OpenStopBattleView();
    }

    /// <summary>
    /// Runs until OnDisable stops it by id. The round is shown against the constant 30 as its
    /// maximum, so round 4 reads "4/30", and the wave label reads current/max, such as "2/3".
    /// </summary>
    private IEnumerator DoUpdateData()
    {
        while (true)
        {
            UpdateRound(battleField.CurrRound, 30);
            UpdateWave(battleField.CurrWaveNum, battleField.MaxWaveNum);
            yield return new WaitForSeconds(.3f);
        }
    }

    /// <summary>
    /// 准备显示信息
    /// </summary>
    private IEnumerator ReadyShowBloods()
    {
        // Polls every 0.3 s and does nothing until the battlefield is set, its wave is ready and
        // it needs a blood display. The boss data and the title are built once, and the bars are
        // updated on each tick after that.
        while (true)
        {
            if (battleField != null && battleField.WaveReady && battleField.NeedShowBlood())
            {
                if (!initBloodsCompeted)
                {
                    InitBossData();
                }
                if (!initTitleCompeted)
                {
                    InitTitle();
                }
                UpdateBloods();
            }
            yield return new WaitForSeconds(.3f);
        }
    }

    /// <summary>
    /// For TOTEM_SECRET battles the box, coin and wave counters give way to the bar progress
    /// container; for other types the layout is left alone, but the flag is set in both cases.
    /// </summary>
    private void InitTitle()
    {
        if (battleField.Type.Equals(BattleType.TOTEM_SECRET))
        {
            boxContainer.SetActive(false);
            coinContainer.SetActive(false);
            progressContainer.SetActive(false);
            bloodsProgressCon.SetActive(true);
        }
        initTitleCompeted = true;
    }
    /// <summary>
    /// The bar index seen by the previous UpdateBloods call; it starts at 0.
    /// </summary>
    private int OldBloodsIndex
    {
        get;
        set;
    }
    
    private void InitBossData()
    {

        battleField.GetBloodTarget().GetBloodInfo(out this.bloodsIndex, out this.bloodsMaxNum, out this.bloodsPct);
        // One progress item per bar. Each one is moved to progressBar's position, so the bars sit
        // stacked on top of each other.
        progressItemList = GodUnityUtil.GetShowGameObjectList(progressBar, this.bloodsMaxNum, progressItemList, bloodsProgressCon,false);
        foreach (GameObject progressItem in progressItemList)
        {
            progressItem.transform.localPosition = progressBar.transform.localPosition;
        }
        // Colours cycle through 1..bloodsColorNum, because a remainder of 0 maps to
        // bloodsColorNum: with 3 colours and 5 bars, the bars get colour types 1, 2, 3, 1, 2.
        // Depth runs from bloodsMaxNum down to 1 (5, 4, 3, 2, 1 for 5 bars), so the first bar is
        // drawn on top.
        for (int i = 1; i <=this.bloodsMaxNum; i++)
        {
            string colroName = Enums.GetName((GodBloodsType)(i % bloodsColorNum == 0 ? bloodsColorNum:i%bloodsColorNum)).ToLower();
            var ctrl = progressItemList[(i - 1)].GetComponent<CommonProgressBarController>();
            ctrl.SetForeground(colroName);
            ctrl.SetForegroundDepth(i == 1 ? bloodsMaxNum : bloodsMaxNum - i+1);
        }
       
        // The head icon, level and name all come from the model of the same blood target whose
        // bars were read above.
        FighterModel bossFighter = battleField.GetBloodTarget().Model;
        UISprite icon = head.GetComponent<UISprite>();
        icon = God.IconManager.GetUIIcon(icon, bossFighter.ItemID);
        GodUnityUtil.SetLabelText(levelLabel, bossFighter.Level.ToString(), GodColor.WHITE, UILabel.Effect.Shadow);
        GodUnityUtil.SetLabelText(nameLabel, bossFighter.Name, GodColor.WHITE, UILabel.Effect.Shadow);
        // The boss bar is shown only after the bars, colours and labels are in place.
        this.bloodsContainer.SetActive(true);

        initBloodsCompeted = true;
    }

    /// <summary>
    /// Bars before the current index are set to 0 and the current bar to its fraction. For example,
    /// with 5 bars, index 2 and pct 0.4, bars 0 and 1 read 0 and bar 2 reads 0.4.
    /// </summary>
    private void UpdateBloods()
    {
        battleField.GetBloodTarget().GetBloodInfo(out this.bloodsIndex, out this.bloodsMaxNum, out this.bloodsPct);
        
        for (int j = 0; j < this.bloodsIndex; j++)
        {
            progressItemList[j].GetComponent<UISlider>().value = 0f;
        }

        progressItemList[this.bloodsIndex].GetComponent<UISlider>().value = this.bloodsPct;
        // If the index has moved back since the last tick, the bar it used to point at is refilled
        // to full.
        if (OldBloodsIndex > bloodsIndex)
        {
            progressItemList[OldBloodsIndex].GetComponent<UISlider>().value = 1;
        }
        OldBloodsIndex = bloodsIndex;
        // The remaining bar count is drawn as one digit sprite per character; with 5 bars and
        // index 2 it is "3".
        string str = (this.bloodsMaxNum - this.bloodsIndex).ToString();
        this.bloodsNumItemList = GodUnityUtil.GetShowGameObjectList(this.num, str.Length, this.bloodsNumItemList, this.bloodNumGrid,false);
        this.bloodNumGrid.GetComponent<UIGrid>().Reposition();
        for (int k = 0; k < str.Length; k++)
        {
            UISprite component = this.bloodsNumItemList[k].GetComponent<UISprite>();
            component.spriteName = str.Substring(k, 1);
        }

        // The count shows unless the last bar is current and its slider is empty.
        this.bloodNumContainer.SetActive(IsShowBloodNum());
    }
    private bool IsShowBloodNum()
    {
        // For example, with 5 bars, index 4 and a slider value of 0, this returns false and the
        // count is hidden.
        return this.bloodsIndex + 1 != this.bloodsMaxNum || this.progressItemList[this.bloodsIndex].GetComponent<UISlider>().value != 0;
    }

    /// <summary>
    /// Guide operations run the same handlers as the matching button clicks, so the tips and sprite
    /// refreshes also apply.
    /// </summary>
    void GuideOperateHandler(EventInfo<GuideOperateArgs, object> info)
    {
        if (info.Args.Type == GodOperationType.SWITCH_BATTLE_SPEED)
        {
            OnSwitchSpeedBtnClick();
        }

        if (info.Args.Type == GodOperationType.AUTO_FIGHT)//自动战斗
        {
            OnAutoBtnClick();
        }
    }
}
