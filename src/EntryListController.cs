using System.Collections.Generic;
using UnityEngine;
using bralania.god.main;
using bralania.god.common;

/// <summary>
/// Server list: the recent entries and all entries, one EntryItemController row each. Tapping a
/// row makes it the current entry and hides the list.
/// </summary>
public class EntryListController : MonoBehaviour {

    public CurrEntryController currEntryController;
    public GameObject entryGrid;
    public GameObject lateEntryGrid;
    public GameObject item;

    List<GameObject> entryItemList = new List<GameObject>();
    List<GameObject> lateEntryItemList = new List<GameObject>();

    /// <summary>
    /// The template row is hidden; shown rows are copies of it.
    /// </summary>
    void Awake() {
        item.SetActive(false);
    }

    public void UpdateEntryList(IList<GameEntry> entries) {
        UpdateList(entries, entryItemList, entryGrid);
    }

    public void UpdateLateEntryList(IList<GameEntry> entries) {
        UpdateList(entries, lateEntryItemList, lateEntryGrid);
    }

    void UpdateList(IList<GameEntry> entries, List<GameObject> itemList, GameObject grid) {
        GodUnityUtil.GetShowGameObjectList(item, entries.Count, itemList, grid, true);
        for (int i = 0; i < entries.Count; i++) {
            itemList[i].GetComponent<EntryItemController>().UpdateByData(entries[i]);
            UIEventListener.Get(itemList[i]).onClick = OnItemClick;
        }
    }

    void OnItemClick(GameObject obj) {
        currEntryController.UpdateEntry(obj.GetComponent<EntryItemController>().Entry);
        gameObject.SetActive(false);
    }
}
