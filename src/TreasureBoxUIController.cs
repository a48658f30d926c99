/*
 * Builds the treasure box window. Start fills the grid with one tile each for gold, diamond and
 * ten-diamond boxes, and Update shows the diamond and coin totals. Resource and box-owner events
 * only set a dirty flag; the next Update redraws the totals and tells every tile to refresh
 * itself. Subscriptions last from OnEnable to OnDisable, and OnEnable also marks the view dirty so
 * it redraws each time it reopens.
 */
using UnityEngine;
using System.Collections.Generic;
using bralania.god.treasurebox;
using bralania.god.basal;
using bralania.god.common;
using bralania.core;
using bralania.god.main;
using bralania.god.player;

public class TreasureBoxUIController : MonoBehaviour {

    #region 组件

    public GameObject diamondNumLabel;
    public GameObject coinNumLabel;
    public GameObject boxContainer;

    public GameObject boxItem;

    #endregion

    private List<GameObject> boxItemList;

    private bool changed;

    void Start() {

        // Unity runs Start after the first OnEnable but before the first Update, so this list
        // exists by the time the dirty flag is read.
        this.boxItemList = new List<GameObject>();

        int i = 0;
        GameObject item;
        Transform itemTransform;

        UIGrid grid = this.boxContainer.GetComponent<UIGrid>();
        List<TreasureBoxType> typeList = new List<TreasureBoxType>() { TreasureBoxType.GOLD, TreasureBoxType.DIAMOND, TreasureBoxType.TEN_DIAMOND };

        foreach (TreasureBoxType type in typeList) {

            if (i < 1) {
                // The first type reuses the prefab object already in the scene and later types are
                // clones, so the grid ends with three tiles in list order.
                item = this.boxItem;
            } else {
                item = UnityEngine.Object.Instantiate(this.boxItem) as GameObject;
                itemTransform = item.transform;
                grid.AddChild(itemTransform);
                // Reset after parenting so clones keep the original tile size.
                itemTransform.localScale = Vector3.one;
            }

            item.GetComponent<TreasureBoxItemController>().Init(type);

            this.boxItemList.Add(item);
            i++;
        }

        grid.Reposition();
    }

    void OnEnable() {
        MainEventsEx.GetMainEvents(God.Context).onResourceChanged.Add(this.ResourceChangedHandler);
        TreasureBoxEventsEX.GetTreasureBoxEvents(God.Context).onTreasureBoxOwnerChanged.Add(this.TreasureBoxOwnerChangedHandler);
        changed = true;
    }

    void OnDisable() {
        // Must mirror OnEnable, or the handlers stay registered while the window is hidden and are
        // added a second time on the next enable.
        MainEventsEx.GetMainEvents(God.Context).onResourceChanged.Remove(this.ResourceChangedHandler);
        TreasureBoxEventsEX.GetTreasureBoxEvents(God.Context).onTreasureBoxOwnerChanged.Remove(this.TreasureBoxOwnerChangedHandler);
    }

    void Update() {
        if (changed) {
            this.changed = false;

            //钻石数量
            Resource diamond = DomainUtil.ResourceOwner.GetResourceByType(ResourcesType.DIAMOND);
            GodUnityUtil.SetLabelText(this.diamondNumLabel, diamond.Number.ToString(), UILabel.Effect.Shadow);

            //购买币数量
            Resource coin = DomainUtil.ResourceOwner.GetResourceByType(ResourcesType.COIN);
            GodUnityUtil.SetLabelText(this.coinNumLabel, coin.Number.ToString(), UILabel.Effect.Shadow);

            foreach (GameObject item in this.boxItemList) {
                // Only flags each tile; the tile redraws in its own next Update.
                item.GetComponent<TreasureBoxItemController>().UpdateByData();
            }
        }

    }

    public void DiamondAddBtnClickHandler() {
        DomainUtil.VIPOwner.OpenVIPView(VIPViewType.CHARGE);
    }

    public void CoinAddBtnClickHandler() {
        ConfirmBoxManager.GetInstance().OpenConfirmBox(ConfirmBoxType.BUY_RES_BOX, ResourcesType.COIN);
    }

    public void CloseBtnHandler() {
        God.AudioManager.PlayAudio(GodAudioName.COMMON_RETURN, false);
        God.ViewManager.CloseView(ViewKeys.TREASURE_BOX_VIEW);
    }

    private void TreasureBoxOwnerChangedHandler(EventInfo<System.EventArgs, object> info) {
        this.changed = true;
    }

    private void ResourceChangedHandler(EventInfo<ResourceChangedArgs, object> info) {
        this.changed = true;
    }
}
