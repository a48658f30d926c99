/*
 * Drives the handbook window through three toggle tabs: fighter, equip and totem. Each tab click
 * resets the shared HandbookListPanelController, refills it and recolors the tab labels so the
 * selected one is white. The fighter and totem tabs fill the list directly from the fighter owner.
 * The equip tab only asks HandBookService for handbook info, and the equipment list is filled in
 * UpdateHandler when the handbook-owner change event fires. Awake subscribes to that event and to
 * goods changes, OnDestroy removes both, and Open selects the fighter tab and runs the same steps
 * as a fighter click, minus the sound.
 */
using UnityEngine;
using System;
using bralania.core;
using bralania.god.basal;
using bralania.god.handbook;
using bralania.god.main;
using bralania.god.package;
using bralania.god.server;

class HandbookPanelController : MonoBehaviour
{
    public GameObject closeBtn;
    public GameObject fighterBtn;
    public GameObject equipBtn;
    public GameObject totemBtn;
    public GameObject listPanel;
    
    void Awake ()
    {
        UIEventListener.Get(closeBtn).onClick = OnClickCloseBtnHandler;
        UIEventListener.Get(fighterBtn).onClick = ClickFighterBtnHandler;
        UIEventListener.Get(equipBtn).onClick = ClickEquipBtnHandler;
        UIEventListener.Get(totemBtn).onClick = ClickTotemBtnHandler;
        // These two subscriptions are matched by removals in OnDestroy, so a destroyed panel is
        // not called back.
        God.Context.GetHandbookEvents().GetOnHandBookOwnerChange().Add(UpdateHandler);
        God.Context.GetPackageEvents().onGoodsChanged.Add(GoodsChangeHandler);
    }

    void OnDestroy()
    {
        God.Context.GetHandbookEvents().GetOnHandBookOwnerChange().Remove(UpdateHandler);
        God.Context.GetPackageEvents().onGoodsChanged.Remove(GoodsChangeHandler);
    }

    private void GoodsChangeHandler(EventInfo<EventArgs, object> info)
    {
        // Refreshes only while the handbook view is open and the equip tab is selected, and does
        // so by re-requesting handbook info rather than redrawing.
        if (God.ViewManager.GetView(ViewKeys.HANDBOOK_VIEW).State == View.ViewState.OPENED &&
            equipBtn.GetComponent<UIToggle>().value)
        {
            GetHandBookInfo();
        }
        
    }

    private void UpdateHandler(EventInfo<EventArgs, object> info)
    {
        // This runs on every handbook-owner change, whatever tab is selected, and always fills the
        // equipment list.
        UpdateEquipData();
    }

    private void ClickFighterBtnHandler(GameObject obj)
    {
        God.AudioManager.PlayAudio(GodAudioName.COMMON_TABLE);
        // Resetting before the refill makes Page, OnePageNum and the scroll position start fresh
        // for the new tab.
        ResetData();
        UpdateFighterData();
        UpdateLabel();
    }

    private void ClickEquipBtnHandler(GameObject obj)
    {
        God.AudioManager.PlayAudio(GodAudioName.COMMON_TABLE);
        ResetData();
        GetHandBookInfo();
        UpdateLabel();
    }

    private void ClickTotemBtnHandler(GameObject obj)
    {
        God.AudioManager.PlayAudio(GodAudioName.COMMON_TABLE);
        ResetData();
        UpdateTotemData();
        UpdateLabel();
    }

    private void UpdateLabel()
    {
        // The checks use the same toggle order as TotalPage: fighter, then equip, otherwise totem.
        if (fighterBtn.GetComponent<UIToggle>().value)
        {
            fighterBtn.GetComponentInChildren<UILabel>().color = GodColors.GetColor(GodColor.WHITE);
            equipBtn.GetComponentInChildren<UILabel>().color = GodColors.GetColor(GodColor.PALE_WHITE);
            totemBtn.GetComponentInChildren<UILabel>().color = GodColors.GetColor(GodColor.PALE_WHITE);
        }
        else if (equipBtn.GetComponent<UIToggle>().value)
        {
            equipBtn.GetComponentInChildren<UILabel>().color = GodColors.GetColor(GodColor.WHITE);
            fighterBtn.GetComponentInChildren<UILabel>().color = GodColors.GetColor(GodColor.PALE_WHITE);
            totemBtn.GetComponentInChildren<UILabel>().color = GodColors.GetColor(GodColor.PALE_WHITE);
        }
        else
        {
            totemBtn.GetComponentInChildren<UILabel>().color = GodColors.GetColor(GodColor.WHITE);
            fighterBtn.GetComponentInChildren<UILabel>().color = GodColors.GetColor(GodColor.PALE_WHITE);
            equipBtn.GetComponentInChildren<UILabel>().color = GodColors.GetColor(GodColor.PALE_WHITE);
        }
    }

    private void GetHandBookInfo()
    {
        God.GetService<HandBookService>().GetHandBookInfO();
    }

    private void OnClickCloseBtnHandler(GameObject obj)
    {
        God.AudioManager.PlayAudio(GodAudioName.COMMON_CLOSEUI);
        God.ViewManager.CloseView(ViewKeys.HANDBOOK_VIEW);
        God.ViewManager.OpenView(ViewKeys.PLAYER_VIEW);
    }

    private void UpdateFighterData()
    {
        listPanel.GetComponent<HandbookListPanelController>().SetFighterOrTotemData(GodItemType.GENERAL,FighterType.GENERAL);
    }

    private void UpdateEquipData()
    {
        listPanel.GetComponent<HandbookListPanelController>().SetEquipData();
    }
    
    private void UpdateTotemData()
    {
        listPanel.GetComponent<HandbookListPanelController>().SetFighterOrTotemData(GodItemType.TOTEM,FighterType.TOTEM);
    }

    private void ResetData()
    {
        listPanel.GetComponent<HandbookListPanelController>().Reset();
    }

    public void Open()
    {
        // The toggle is set first because UpdateLabel and TotalPage both read toggle state.
        fighterBtn.GetComponent<UIToggle>().value = true;
        ResetData();
        UpdateFighterData();
        UpdateLabel();
    }
}
