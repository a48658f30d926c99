/*
 * Detail panel for a single castle in the union war. OnEnable subscribes to the castle, war and
 * error-code events, and calls InitCastle when CastleInfo is already set. InitCastle sends
 * GetUnionCastleInfo with no callback. The fresh data returns through onUnionWarCastleChanged or
 * onUnionWarChanged, whose handlers re-read the castle from DomainUtil.UnionWar by union ID and
 * index and pass it to UpdateCastle. UpdateCastle fills the header, stars, buttons and level rows,
 * then the fighter slots.
 */
using System;
using System.Collections.Generic;
using bralania.core;
using UnityEngine;
using bralania.god.common;
using bralania.god.union;
using bralania.god.main;
using bralania.god.fighter;
using bralania.god.server;
using bralania.god.basal;

internal class UnionWarCastlePanelController : MonoBehaviour
{

    public GameObject head;
    public GameObject nameLabel;
    public GameObject closeBtn;
    public GameObject powerLabel;
    public GameObject checkBtn;
    public GameObject changeBtn;
    public GameObject levelGrid;
    public GameObject levelIns;
    public GameObject fighterPanel;
    public GameObject fighterGrid;
    public GameObject fighterItem;
    /// <summary>
    /// Slot objects are reused across refreshes by GetShowGameObjectList. The list is null until
    /// the first UpdateFormation.
    /// </summary>
    private List<GameObject> fighterItemList;
    public GameObject starBar;
    public GameObject totemItem;

    /// <summary>
    /// This is the number of fighter slots created. Every index produced by the mapping in
    /// UpdateFormation must fall below it.
    /// </summary>
    public int FIGHTER_NUM;

    /// <summary>
    /// Level rows are reused across refreshes, in the same way as fighterItemList.
    /// </summary>
    private List<GameObject> levelList = new List<GameObject>();
    
    public UnionWarCastleInfo CastleInfo { get; set; }

    // Use this for initialization
    void Start()
    {
        AddGameObjectHandler();
    }

    private void AddGameObjectHandler()
    {
        UIEventListener.Get(this.closeBtn).onClick = ClickCloseBtnHandler;
        UIEventListener.Get(this.checkBtn).onClick = CheckFormationHandler;
        UIEventListener.Get(this.changeBtn).onClick = ChangeFormationHandler;
    }

    private void ClickCloseBtnHandler(GameObject obj)
    {
        God.AudioManager.PlayAudio(GodAudioName.COMMON_CLOSEUI);
        this.gameObject.SetActive(false);
    }

    private void CheckFormationHandler(GameObject obj)
    {
        God.AudioManager.PlayAudio(GodAudioName.COMMON_CLICK);
        // This toggles the fighter panel. OnDisable always closes it again.
        this.fighterPanel.SetActive(!this.fighterPanel.activeSelf);
    }

    /// <summary>
    /// Every slot and the totem item are reset and lose their click handlers first, so no fighter
    /// or handler from a previous castle survives. Totems are skipped in the main loop and shown
    /// only in the separate totemItem.
    /// </summary>
    private void UpdateFormation()
    {
        List<FighterInfo> allFighterList = this.CastleInfo.Formation.GetFighterList();
        fighterItemList = GodUnityUtil.GetShowGameObjectList(fighterItem, FIGHTER_NUM, this.fighterItemList, fighterGrid);
        fighterGrid.GetComponent<UIGrid>().Reposition();
        foreach (var go in fighterItemList)
        {
            go.GetComponent<UnionFighterItemController>().Reset();
            UIEventListener.Get(go).onClick = null;
        }
        for (int i = 0; i < allFighterList.Count; i++)
        {
            if (!allFighterList[i].Model.ItemType.Equals(GodItemType.TOTEM))
            {
                // Neighbouring indices are swapped: an even index goes one up and an odd index one
                // down. For example, 0 goes to 1, 1 to 0, and 4 to slot 5.
                var index = 0;
                if (allFighterList[i].Index % 2 == 0)
                {
                    index = allFighterList[i].Index + 1;
                }
                else
                {
                    index = allFighterList[i].Index - 1;
                }
                fighterItemList[index].GetComponent<UnionFighterItemController>().UpdateByData(allFighterList[i]);
                UIEventListener.Get(fighterItemList[index]).onClick = OnClickFighterHandler;
            }
        }
        totemItem.GetComponent<UnionFighterItemController>().Reset();
        UIEventListener.Get(totemItem).onClick = null;
        if (this.CastleInfo.Formation.Totem != null)
        {
            totemItem.GetComponent<UnionFighterItemController>().UpdateByData(this.CastleInfo.Formation.Totem);
            UIEventListener.Get(totemItem).onClick = OnClickFighterHandler;
        }
    }

    private void OnClickFighterHandler(GameObject obj)
    {
        // Only filled slots get this handler. Null info is still checked before the tooltip is
        // shown.
        FighterInfo info = obj.GetComponent<UnionFighterItemController>().FighterInfo;
        if (info != null)
        {
            God.AudioManager.PlayAudio(GodAudioName.COMMON_CLICK);
            ToolTipsManager.GetInstance().ShowFighterTips(info);
        }
    }

    private void ChangeFormationHandler(GameObject obj)
    {
        God.AudioManager.PlayAudio(GodAudioName.COMMON_OPENUI);
        Attr attr = new Attr();
        // This opens formation editing. The change button that triggers it is visible only for the
        // player's own castle.
        attr.Set("formationID", 1022001300);
        DomainUtil.FormationOwner.OpenFormation(attr);
    }

    /// <summary>
    /// The guard name is shown at once while the requested data is pending. The full display waits
    /// for UpdateCastle.
    /// </summary>
    public void InitCastle(UnionWarCastleInfo castleInfo)
    {
        this.CastleInfo = castleInfo;
        GetInfo();
        GodUnityUtil.SetLabelText(this.nameLabel, this.CastleInfo.GuardName, GodColor.GOLD, UILabel.Effect.Shadow);
    }

    private void GetInfo()
    {
        if (this.CastleInfo != null)
        {
            // The null callback means the response is not handled here. The panel updates from the
            // union change events instead.
            God.GetService<UnionWarService>().GetUnionCastleInfo(DomainUtil.UnionWar.ID, this.CastleInfo.UnionID, this.CastleInfo.Index, null);
        }
    }

    /// <summary>
    /// A null castle, or a castle without a Formation, leaves the previous display as it was.
    /// </summary>
    private void UpdateCastle(UnionWarCastleInfo castleInfo)
    {
        if (castleInfo != null)
        {
            this.CastleInfo = castleInfo;
            if (this.CastleInfo.Formation != null)
            {
                // A head ID of 0 skips SetIcon, so the icon already shown stays.
                if (this.CastleInfo.PlayerHeadID != 0)
                {
                    head.GetComponent<PlayerHeadController>().SetIcon(this.CastleInfo.PlayerHeadID, true);
                }
                GodUnityUtil.SetLabelText(this.nameLabel, this.CastleInfo.GuardName + "  Lv." + this.CastleInfo.PlayerLevel, GodColor.GOLD, UILabel.Effect.Shadow);
                GodUnityUtil.SetLabelText(this.powerLabel, this.CastleInfo.Power.ToString(), UILabel.Effect.Shadow);

                this.starBar.GetComponent<UnionWarStarBarController>().UpdateStar(this.CastleInfo.Star);

                // Check is offered for other players' castles and change for the player's own, so
                // exactly one is visible.
                checkBtn.SetActive(!this.CastleInfo.IsMyself);
                changeBtn.SetActive(this.CastleInfo.IsMyself);

                List<UnionWarCastleLevelInfo> levelInfoList = this.CastleInfo.GetLevelList();
                // An empty level list leaves any existing rows untouched.
                if (levelInfoList.Count > 0)
                {
                    this.levelList = GodUnityUtil.GetShowGameObjectList(this.levelIns, levelInfoList.Count, this.levelList, this.levelGrid);
                    for (int i = 0; i < levelInfoList.Count; i++)
                    {
                        this.levelList[i].GetComponent<UnionWarCastleLevelController>().UpdateLevelInfo(levelInfoList[i]);
                    }
                    levelGrid.GetComponent<UIGrid>().Reposition();
                }

                UpdateFormation();
            }
        }
    }

    #region Life Cycle
    private void OnEnable()
    {
        this.AddHandler();
        if (this.CastleInfo != null)
        {
            this.InitCastle(this.CastleInfo);
        }
    }

    private void AddHandler()
    {
        God.Context.GetUnionEvents().onUnionWarCastleChanged.Add(UnionWarCastleChangedHandler);
        God.Context.GetUnionEvents().onUnionWarChanged.Add(UnionWarChangedHandler);
        God.Context.GetMainEvents().onSystemErrorCode.Add(SystemErrorCodeHandler);
    }

    private void SystemErrorCodeHandler(EventInfo<SystemErrorCodeArgs, object> info)
    {
        // A refresh is triggered only for the error code stored under the
        // UNION_WAR_CASTLE_REPAIR_ERROR_CODE parameter, read with a default of 0.
        if (info.Args.Code.Equals(God.GetPValue().GetInt("UNION_WAR_CASTLE_REPAIR_ERROR_CODE", 0)))
        {
            GetInfo();
        }
    }

    private void OnDisable()
    {
        // The fighter panel is collapsed here so the next opening starts closed. The handlers are
        // removed so events stop reaching an inactive panel.
        fighterPanel.SetActive(false);
        this.RemoveHandler();
    }

    private void RemoveHandler()
    {
        God.Context.GetUnionEvents().onUnionWarCastleChanged.Remove(UnionWarCastleChangedHandler);
        God.Context.GetUnionEvents().onUnionWarChanged.Remove(UnionWarChangedHandler);
        God.Context.GetMainEvents().onSystemErrorCode.Remove(SystemErrorCodeHandler);
    }

    /// <summary>
    /// Both change handlers do the same refresh: they look up the current castle by its union ID
    /// and index and pass it to UpdateCastle.
    /// </summary>
    private void UnionWarCastleChangedHandler(EventInfo<EventArgs, object> Info)
    {
        if (this.CastleInfo != null)
        {
            this.UpdateCastle(DomainUtil.UnionWar.GetCastle(this.CastleInfo.UnionID, this.CastleInfo.Index));
        }
    }

    private void UnionWarChangedHandler(EventInfo<EventArgs, object> Info)
    {
        if (this.CastleInfo != null)
        {
            this.UpdateCastle(DomainUtil.UnionWar.GetCastle(this.CastleInfo.UnionID, this.CastleInfo.Index));
        }
    }
    #endregion
}
