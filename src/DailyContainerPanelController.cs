/*
 * Shows a list of trials in a grid. Assigning TrialList only sets a flag; the next Update resizes
 * the pooled item list to the trial count, repositions the grid and gives each item its TrialInfo
 * by index.
 */
using UnityEngine;
using bralania.god.trial;
using System.Collections.Generic;
using bralania.god.common;

class DailyContainerPanelController : MonoBehaviour {

    public GameObject grid;
    public GameObject item;

    private List<GameObject> itemList;

    private List<TrialInfo> trialList;

    private bool isChanged;

    private UIGrid uiGrid;

    void Start() {
        this.uiGrid = this.grid.GetComponent<UIGrid>();
    }

    void Update() {
        if (isChanged) {
            isChanged = false;

            // Item i receives trial i, so the returned list must hold at least as many items as
            // there are trials.
            this.itemList = GodUnityUtil.GetShowGameObjectList(this.item, this.trialList.Count, this.itemList, this.grid, false);

            this.uiGrid.Reposition();

            for (int i = 0; i < this.trialList.Count; i++) {

                this.itemList[i].GetComponent<DailyItemController>().TrialInfo = this.trialList[i];
            }
        }
    }

    public List<TrialInfo> TrialList {
        get { return this.trialList; }
        set {
            this.trialList = value;
            this.isChanged = true;
        }

    }
}
