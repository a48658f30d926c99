/*
 * Fetter panel for one fighter: a header with the fighter's card and quality-coloured name, plus
 * one row per ware slot that pairs the ware with its fetter. Setting Fighter raises a flag, and
 * Update then rebuilds everything once. While the fighter is null, the panel is left untouched.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using bralania.god.fighter;
using bralania.god.basal;
using bralania.god.common;
using bralania.god.main;
using bralania.god.ware;

class WareFetterPanelController : MonoBehaviour
{

    public GameObject closeBtn;
    public GameObject nameLabel;
    public GameObject descLabel;

    public GameObject fighterItem;
    public GameObject grid;
    public GameObject wareFetterItem;

    private List<GameObject> wareFetterItemList;
    private Fighter fighter;
    private bool isChanged;
    private WareFighterItemController wareFighterItemController;
    private UIGrid uiGrid;

    void Start()
    {
        AddHandler();
        // The hint text is fixed and is set once at start.
        GodUnityUtil.SetLabelText(descLabel, "穿戴如下神器将激活相应羁绊", GodColor.WHITE, UILabel.Effect.Shadow);
        wareFighterItemController = fighterItem.GetComponent<WareFighterItemController>();
        uiGrid = grid.GetComponent<UIGrid>();
    }

    private void AddHandler()
    {
        // Assignment replaces any earlier click handler rather than stacking another one.
        UIEventListener.Get(closeBtn).onClick = ClickCloseBtnHandler;
    }

    private void ClickCloseBtnHandler(GameObject obj)
    {
        God.AudioManager.PlayAudio(GodAudioName.COMMON_CLOSEUI);
        God.ViewManager.CloseView(ViewKeys.WARE_FETTER_VIEW);
    }

    void Update()
    {
        if (isChanged)
        {
            isChanged = false;
            if(fighter != null)
            {
                wareFighterItemController.UpdateByData(fighter);
                GodUnityUtil.SetLabelText(nameLabel, fighter.Name + FighterQualitys.GetFighterQualityNumDesc(fighter.Quality), FighterQualitys.GetGodColor(fighter.Quality), UILabel.Effect.Shadow);
                // Rows are reused and sized to the ware count; the slot map below reads six
                // entries, so that count must be at least six.
                wareFetterItemList = GodUnityUtil.GetShowGameObjectList(wareFetterItem, fighter.GetWareList().Count, wareFetterItemList, grid, false);
                uiGrid.Reposition();
                Dictionary<WareType, GameObject> iconMap = new Dictionary<WareType, GameObject>
                {
                    {WareType.CROWN,wareFetterItemList[0]},
                    {WareType.CLOAK,wareFetterItemList[1]},
                    {WareType.ARMOUR,wareFetterItemList[2]},
                    {WareType.BOOTS,wareFetterItemList[3]},
                    {WareType.WEAPON,wareFetterItemList[4]},
                    {WareType.RING,wareFetterItemList[5]}
                };
                // For each slot type, the wares are scanned for one of that type. The fetter model
                // comes from the fighter's fetter list at the same index i as the ware, so both
                // lists must share their order. For example, a ring at ware index 5 gets fetter 5
                // and fills the sixth row.
                foreach (var type in iconMap.Keys)
                {
                    for (int i = 0; i < fighter.GetWareList().Count; i++)
                    {
                        if(type.Equals(fighter.GetWareList()[i].WareModel.GetWareType()))
                        {
                            WareFetterItemController controller = iconMap[type].GetComponent<WareFetterItemController>();
                            controller.GetComponent<WareFetterItemController>().FighterWare = fighter.GetWareList()[i];
                            controller.SetFetterInfo(fighter.Model.GetWareArmStoreModel().GetFetterModelList()[i]);
                        }
                    }
                }
            }
        }
    }

    public Fighter Fighter
    {
        set
        {
            fighter = value;
            isChanged = true;
        }
        get
        {
            return fighter;
        }
    }
}
