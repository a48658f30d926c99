using UnityEngine;
using System.Collections.Generic;
using bralania.god.main;

/// <summary>
/// Registers the view's tab with GodTabManager under tabType, with the item types the view
/// shows.
/// </summary>
public class GodTabController : MonoBehaviour {
    public GodTabType tabType;

    public void ResetItemTypeList(List<GodTabItemType> itemTypeList) {
        GodTabManager.Get().AddTab(tabType, itemTypeList);
    }
}
