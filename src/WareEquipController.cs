/*
 * Shows a fighter's six equipment slots as icons in a grid and sends clicks on them to either the
 * strengthen flow or the wear and info flows. Setting Fighter or any package goods change only
 * raises a dirty flag, and Update then rebuilds the icons, so several changes in one frame cost
 * one rebuild. While enabled, the component also listens for successful wear events, which play an
 * effect on the matching slot icon. SelectFighterWare and IsStrengthen are set from outside and
 * read when icons are rebuilt or clicked.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using bralania.god.main;
using bralania.god.ware;
using bralania.god.fighter;
using bralania.god.common;
using bralania.god.package;

class WareEquipController : MonoBehaviour
{
    public GameObject grid;
    public GameObject wareItem;

    private List<GameObject> wareItemList;
    /// <summary>
    /// Maps each ware type to its slot icon object; it stays null until the first rebuild in
    /// Update.
    /// </summary>
    private Dictionary<WareType, GameObject> wareIconMap;

    private Fighter fighter;
    private bool isChanged;
    private UIGrid uiGrid;

	private void Start () {
        uiGrid = grid.GetComponent<UIGrid>();
	}

    void OnEnable()
    {
        // Handlers added here are removed in OnDisable, so a disabled panel does not react to
        // these events.
        WareEventsEX.GetWareEvents(God.Context).onWearWareSucc.Add(WearWareSuccHandler);
        PackageEventsEX.GetPackageEvents(God.Context).onGoodsChanged.Add(OnGoodsChangedHandler);
    }

    void OnDisable()
    {
        WareEventsEX.GetWareEvents(God.Context).onWearWareSucc.Remove(WearWareSuccHandler);
        PackageEventsEX.GetPackageEvents(God.Context).onGoodsChanged.Remove(OnGoodsChangedHandler);
    }

    void OnGoodsChangedHandler(bralania.core.EventInfo<EventArgs, object> info)
    {
        isChanged = true;
    }

    private void WearWareSuccHandler(bralania.core.EventInfo<GetWareInfoEventArgs, object> info)
    {
        WareType type = info.Args.WareInfo.GetWareType();
        // A wear event can arrive before the first rebuild, while the map is still null, and the
        // effect is then skipped.
        if (wareIconMap != null && wareIconMap.ContainsKey(type))
        {
            wareIconMap[type].GetComponent<WareIconController>().ShowEffect();
        }
    }
	
	void Update () {
        if (isChanged)
        {
            isChanged = false;
            // The shown icon list is reused between rebuilds and sized to the fighter's ware
            // count; the slot map below reads six entries, so that count must be at least six.
            wareItemList = GodUnityUtil.GetShowGameObjectList(wareItem, fighter.GetWareList().Count, wareItemList, grid, false);
            uiGrid.Reposition();
            wareIconMap = new Dictionary<WareType, GameObject>
            {
                {WareType.CROWN,wareItemList[0]},
                {WareType.CLOAK,wareItemList[1]},
                {WareType.ARMOUR,wareItemList[2]},
                {WareType.BOOTS,wareItemList[3]},
                {WareType.WEAPON,wareItemList[4]},
                {WareType.RING,wareItemList[5]}
            };
            foreach (var fighterWare in fighter.GetWareList())
            {
                // Wearability is recomputed on each rebuild; for example, a level 30 fighter and a
                // ware needing level 40 give CanWear false.
                fighterWare.CanWear = Fighter.Level >= fighterWare.GetWareUsedLevel(1);
                WareIconController controller = wareIconMap[fighterWare.WareModel.GetWareType()].GetComponent<WareIconController>();
                controller.FighterWare = fighterWare;
                // Only the icon holding the selected ware is highlighted, and every other icon is
                // cleared, so a reused icon keeps no old highlight.
                if (fighterWare == SelectFighterWare && SelectFighterWare != null)
                {
                    controller.ShowSelect(true);
                }
                else
                {
                    controller.ShowSelect(false);
                }
                // Assigning the handler, rather than adding it, keeps repeated rebuilds from
                // stacking click callbacks.
                UIEventListener.Get(wareIconMap[fighterWare.WareModel.GetWareType()]).onClick = OnClickEquipHandler;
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

    public FighterWare SelectFighterWare
    {
        set;
        get;
    }

    public bool IsStrengthen
    {
        set;
        get;

    }

    /// <summary>
    /// A worn ware either becomes the strengthen target or opens the info panel. An unworn ware,
    /// outside strengthen mode, opens the wear box when the level allows it and otherwise shows a
    /// tip with the required level. In strengthen mode an unworn ware does nothing, not even the
    /// click sound.
    /// </summary>
    void OnClickEquipHandler(GameObject obj)
    {
        WareIconController iconController = obj.GetComponent<WareIconController>();
        FighterWare fighterWare = iconController.FighterWare;

        if (fighterWare.IsWear())
        {
            God.AudioManager.PlayAudio(GodAudioName.COMMON_CLICK);
            if (IsStrengthen)
            {
                ResetSelect();
                iconController.ShowSelect(true);
                WareEventsEX.GetWareEvents(God.Context).onClickWareEquip.Trigger(this, ClickWareEquipEventArgs.Create(fighterWare));
            }
            else
            {
                // The panel loads asynchronously; the ware is passed with the request and comes
                // back in LoadCallback with the loaded object.
                God.AS.Load<GameObject, FighterWare>(WareAssetBundleName.WARE_PANEL, "WareInfoPanel", LoadCallback, fighterWare);
            }

        }
        else
        {
            if (!IsStrengthen)
            {
                God.AudioManager.PlayAudio(GodAudioName.COMMON_CLICK);
                if (fighterWare.CanWear)
                {
                    God.ViewManager.OpenView(ViewKeys.WEARWAREBOX_VIEW, fighterWare);
                }
                else
                {
                    string info = string.Format("{0}级开启", fighterWare.GetWareUsedLevel(1));
                    MainEventsEx.GetMainEvents(God.Context).onRequestTipBoxOpen.Trigger(this, TipBoxArgs.Create(info, 1.5f));
                }
            }
        }
    }

    private void ResetSelect()
    {
        foreach (var item in wareItemList)
        {
            item.GetComponent<WareIconController>().ShowSelect(false);
        }
    }

    /// <summary>
    /// The ware is handed to the loaded panel before it is asked to open as a pop box.
    /// </summary>
    private void LoadCallback(GameObject obj, FighterWare fighterWare)
    {
        obj.GetComponent<WareInfoPanelController>().FighterWare = fighterWare;
        MainEventsEx.GetMainEvents(God.Context).onRequestPopBoxOpen.Trigger(this, RequestPopBoxOpenArgs.Create(1, obj));
    }
}
