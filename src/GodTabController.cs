using UnityEngine;
using System.Collections.Generic;
using bralania.god.common;
using bralania.god.main;

/// <summary>
/// Registers the view's tab with GodTabManager under tabType, with the item types the view
/// shows, and keeps the tab's toggles and GodTabManager's selection in step: itemTypeList[i] is
/// the item of the toggle on tabList[i], and the toggles share one group.
/// </summary>
public class GodTabController : MonoBehaviour {
    public GodTabType tabType;
    public List<GodTabItemType> itemTypeList = new List<GodTabItemType>();
    public List<GameObject> tabList = new List<GameObject>();

    void Awake() {
        ResetItemTypeList(itemTypeList);
        foreach (GameObject tab in tabList) {
            tab.GetUIToggle().onChange.Add(new EventDelegate { target = this, methodName = "OnTabChange" });
        }
    }

    /// <summary>
    /// A SelectTab made through GodTabManager turns the selected item's toggle on.
    /// </summary>
    void Update() {
        int index = itemTypeList.IndexOf(GodTabManager.Get().GetSelectedItemType(tabType));
        if (index >= 0 && !tabList[index].GetUIToggle().value) {
            tabList[index].GetUIToggle().value = true;
        }
    }

    /// <summary>
    /// The player's tap on a toggle becomes GodTabManager's selection.
    /// </summary>
    private void OnTabChange() {
        GodTabManager.Get().SelectTab(tabType, GodUnityUtil.GetSelectTabIndex(tabList));
    }

    public void ResetItemTypeList(List<GodTabItemType> itemTypeList) {
        this.itemTypeList = itemTypeList;
        GodTabManager.Get().AddTab(tabType, itemTypeList);
    }
}
