/*
 * Drives a Unity panel that shows the current player's profile (name, ID, level, experience, head
 * icon) together with coin, diamond and energy totals, and routes its buttons to other views.
 * Assigning Player sets a dirty flag, and the next Update rebuilds the profile and resource labels
 * once. The energy recovery countdowns are redrawn on every frame. While enabled, the panel
 * listens for role-domain changes and reloads Player from DomainUtil. Renaming takes three steps:
 * the rename cost is requested, the panel asset is loaded on success, and then a pop-box request
 * opens it.
 */
using bralania.core;
using bralania.god.basal;
using bralania.god.common;
using bralania.god.main;
using bralania.god.player;
using bralania.god.server;
using System;
using System.Text;
using UnityEngine;

class PlayerInfoContainerController : MonoBehaviour
{
    public GameObject nameLabel = null;
    public GameObject playerID = null;
    public GameObject levelLabel = null;
    public GameObject expProgressBar = null;
    public GameObject expLabel = null;
    public GameObject expValueLabel = null;
    public GameObject changeHeadBtn = null;
    public GameObject changeNameBtn = null;
    public GameObject head = null;
    public GameObject sysSetBtn = null;
    public GameObject exchangeBtn = null;
    public GameObject handbookBtn = null;
    public GameObject energyRecoverLabel = null;
    public GameObject energyTotalRecoverLabel = null;
    public GameObject coinLabel = null;
    public GameObject diamondLabel = null;
    public GameObject energyProgressBar = null;
    public GameObject energyLabel = null;
    public GameObject energyValueLabel = null;

    /// <summary>
    /// Dirty flag set by the Player setter and cleared by Update, so the profile labels are rebuilt
    /// only after a change instead of every frame.
    /// </summary>
    private bool isChanged = false;
    private Player player = null;
    private PlayerHeadController controller = null;
    private UISlider energyUIS = null;

    // Use this for initialization
    void Start()
    {
        // Unity calls OnEnable before Start, so these cached components stay null until Start
        // runs. Update runs after Start, so it can use them.
        controller = head.GetComponent<PlayerHeadController>();
        energyUIS = energyProgressBar.GetComponent<UISlider>();
    }

    private void OnEnable()
    {
        // Handlers are assigned with '=' rather than added, so enabling the panel again replaces
        // them instead of stacking duplicates.
        UIEventListener.Get(changeHeadBtn).onClick = OnClickChangeHeadBtnHandler;
        UIEventListener.Get(changeNameBtn).onClick = OnClickChangeNameBtnHandler;
        UIEventListener.Get(sysSetBtn).onClick = OnClickSysSetBtnHandler;
        UIEventListener.Get(exchangeBtn).onClick = OnClickExchangeBtnHandler;
        UIEventListener.Get(handbookBtn).onClick = OnClickHandbookBtnHandler;
        // Subscribed here and removed in OnDisable, so a hidden panel does not react to role
        // changes. The handler is always detached on disable.
        PlayerEventsEX.GetPlayerEvents(God.Context).onChangedRoleDomain.Add(OnChangedRoleDomainHandler);
    }

    private void OnClickHandbookBtnHandler(GameObject obj)
    {
        God.AudioManager.PlayAudio(GodAudioName.COMMON_CLICK);
        God.ViewManager.OpenView(ViewKeys.HANDBOOK_VIEW);
    }

    private void OnChangedRoleDomainHandler(EventInfo<EventArgs, object> info)
    {
        // Goes through the Player setter, so the labels refresh on the next frame.
        Player = DomainUtil.Player;
    }

    private void OnDisable()
    {
        PlayerEventsEX.GetPlayerEvents(God.Context).onChangedRoleDomain.Remove(OnChangedRoleDomainHandler);
    }

    private void OnClickExchangeBtnHandler(GameObject obj)
    {
        God.AudioManager.PlayAudio(GodAudioName.COMMON_CLICK);
        God.ViewManager.OpenView(ViewKeys.PLAYER_GILF_EXCHANGE_VIEW);
    }

    private void OnClickSysSetBtnHandler(GameObject obj)
    {
        God.AudioManager.PlayAudio(GodAudioName.COMMON_CLICK);
        God.ViewManager.OpenView(ViewKeys.PLAYER_SYE_SET_VIEW);
    }

    private void OnClickChangeNameBtnHandler(GameObject obj)
    {
        God.AudioManager.PlayAudio(GodAudioName.COMMON_CLICK);
        God.GetService<PlayerService>().GetRenameCost(GetRenameCostCallback);
    }

    /// <summary>
    /// Only a successful response continues the rename flow. On failure nothing is loaded and
    /// nothing is shown.
    /// </summary>
    private void GetRenameCostCallback(GodResponse response)
    {
        if (response.Succeed)
        {
            God.AS.Load<GameObject>(PlayerAssetBundleName.PLAYER_CHANGE_NALE_PANEL, "PlayerChangeNamePanel", LoadCallback);
        }
    }

    private void LoadCallback(GameObject obj)
    {
        // The loaded panel receives this panel's Player before it is opened, so it edits the same
        // player shown here.
        obj.GetComponent<PlayerChangedNamePanelController>().Player = Player;
        MainEventsEx.GetMainEvents(God.Context).onRequestPopBoxOpen.Trigger(this, RequestPopBoxOpenArgs.Create(1, obj));
    }

    private void OnClickChangeHeadBtnHandler(GameObject obj)
    {
        God.AudioManager.PlayAudio(GodAudioName.COMMON_CLICK);
        God.ViewManager.OpenView(ViewKeys.PLAYER_SELECT_HEAD_VIEW);
    }

    void Update()
    {
        if (isChanged)
        {
            // Cleared before rebuilding. If Player is set again later, the flag is raised again
            // and the labels are rebuilt on the following frame.
            isChanged = false;

            StringBuilder nameStr = new StringBuilder();
            nameStr.Append(GodUnityUtil.GetAndSetColorStr("昵称:", GodColor.WHITE));
            nameStr.Append(GodUnityUtil.GetAndSetColorStr(Player.Name, GodColor.YELLOW));
            GodUnityUtil.SetLabelText(nameLabel, nameStr.ToString());

            StringBuilder playerIDStr = new StringBuilder();
            playerIDStr.Append(GodUnityUtil.GetAndSetColorStr("角色ID:", GodColor.WHITE));
            playerIDStr.Append(GodUnityUtil.GetAndSetColorStr(Player.PlayerID.ToString(), GodColor.YELLOW));
            GodUnityUtil.SetLabelText(playerID, playerIDStr.ToString());

            StringBuilder levelStr = new StringBuilder();
            levelStr.Append(GodUnityUtil.GetAndSetColorStr("等级:", GodColor.WHITE));
            levelStr.Append(GodUnityUtil.GetAndSetColorStr(Player.Level + "级", GodColor.YELLOW));
            GodUnityUtil.SetLabelText(levelLabel, levelStr.ToString());

            GodUnityUtil.SetLabelText(expLabel, "经验:", GodColor.WHITE, UILabel.Effect.Shadow);

            // Both values are cast to float so the division keeps its fraction. For example, Exp
            // 30 and MaxExp 120 give a slider value of 0.25 and the label "30/120".
            float expValue = (float)Player.Exp / (float)Player.MaxExp;
            expProgressBar.GetComponent<UISlider>().value = expValue;
            GodUnityUtil.SetLabelText(expValueLabel, Player.Exp + "/" + Player.MaxExp, GodColor.WHITE);

            controller.SetIcon(Player.GetHeadID());

            StringBuilder coinStr = new StringBuilder();
            coinStr.Append(GodUnityUtil.GetAndSetColorStr(ResourcesTypes.GetDesc(ResourcesType.COIN) + ":", GodColor.WHITE));
            // Coin and diamond amounts come from DomainUtil.ResourceOwner, not from the Player
            // field, so they follow whichever owner is current.
            coinStr.Append(GodUnityUtil.GetAndSetColorStr(GetResourceNum(ResourcesType.COIN).ToString(), GodColor.YELLOW));
            GodUnityUtil.SetLabelText(coinLabel, coinStr.ToString());

            StringBuilder diamondStr = new StringBuilder();
            diamondStr.Append(GodUnityUtil.GetAndSetColorStr(ResourcesTypes.GetDesc(ResourcesType.DIAMOND) + ":", GodColor.WHITE));
            diamondStr.Append(GodUnityUtil.GetAndSetColorStr(GetResourceNum(ResourcesType.DIAMOND).ToString(), GodColor.YELLOW));
            GodUnityUtil.SetLabelText(diamondLabel, diamondStr.ToString());

            GodUnityUtil.SetLabelText(energyLabel, ResourcesTypes.GetDesc(ResourcesType.ENERGY) + ":", GodColor.WHITE, UILabel.Effect.Shadow);

            int energyNum = GetResourceNum(ResourcesType.ENERGY);
            // The current amount comes from the owner's count and the cap from the Resource
            // object. For example, 45 of 60 sets the bar to 0.75 and the label to "45/60".
            int energyMaxNum = GetResource(ResourcesType.ENERGY).MaxNumber;
            energyUIS.value = (float)energyNum / (float)energyMaxNum;
            GodUnityUtil.SetLabelText(energyValueLabel, energyNum + "/" + energyMaxNum, GodColor.WHITE, UILabel.Effect.Shadow);
        }

        // This part sits outside the dirty check and runs every frame, because the remaining
        // recovery time changes even when nothing is assigned.
        string recoverTime = CommonUtil.GetTimeTextByFormat_1(GetResource(ResourcesType.ENERGY).GetRecoverTime());

        StringBuilder energyRecoverStr = new StringBuilder();
        energyRecoverStr.Append(GodUnityUtil.GetAndSetColorStr("体力恢复时间:", GodColor.WHITE));
        energyRecoverStr.Append(GodUnityUtil.GetAndSetColorStr(recoverTime, GodColor.GREEN));
        GodUnityUtil.SetLabelText(energyRecoverLabel, energyRecoverStr.ToString(), UILabel.Effect.Shadow);

        // Unlike the line above, this shows the time until energy is completely refilled, not the
        // time until the next recovery. It uses the same formatter.
        string recoverTotalTime = CommonUtil.GetTimeTextByFormat_1(GetResource(ResourcesType.ENERGY).GetTotalRecoverTime());

        StringBuilder energyTotalRecoverStr = new StringBuilder();
        energyTotalRecoverStr.Append(GodUnityUtil.GetAndSetColorStr("体力全部回满:", GodColor.WHITE));
        energyTotalRecoverStr.Append(GodUnityUtil.GetAndSetColorStr(recoverTotalTime, GodColor.GREEN));
        GodUnityUtil.SetLabelText(energyTotalRecoverLabel, energyTotalRecoverStr.ToString(), UILabel.Effect.Shadow);
    }

    /// <summary>
    /// The setter raises the dirty flag on every assignment, even if the same Player is assigned
    /// again. That assignment also forces a refresh.
    /// </summary>
    public Player Player
    {
        get { return player; }
        set
        {
            player = value;
            isChanged = true;
        }
    }

    /// <summary>
    /// Looks up the Resource object for the given type, which carries the maximum and the recovery
    /// times used by Update.
    /// </summary>
    private Resource GetResource(ResourcesType type)
    {
        return DomainUtil.ResourceOwner.GetResourceByType(type);
    }

    /// <summary>
    /// Returns only the current amount. Update pairs it with GetResource for the maximum.
    /// </summary>
    private int GetResourceNum(ResourcesType type)
    {
        return DomainUtil.ResourceOwner.GetResourceNum(type);
    }
}
