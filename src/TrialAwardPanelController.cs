/*
 * Shows the reward preview popup for one trial. Setting TrialInfo marks the panel as changed. The
 * next Update fills a grid with one icon for each preview award and marks the icons the player's
 * level does not yet unlock. Clicking an icon shows that item's tooltip. Both the close button and
 * the click area behind the panel close the view.
 */
using System;
using System.Collections.Generic;

using UnityEngine;

using bralania.god.basal;
using bralania.god.common;
using bralania.god.main;
using bralania.god.player;
using bralania.god.trial;

class TrialAwardPanelController : MonoBehaviour
{
    public GameObject closeBtn;
    public GameObject grid;
    public GameObject award;
    public GameObject descLabel;
    public GameObject clickContainer;

    private List<GameObject> itemList;
    private TrialInfo trialInfo;
    private bool isChanged;
    private UIGrid uiGrid;

    void Start()
    {
        GodUnityUtil.SetLabelText(descLabel, "1、副本奖励内容根据等级提升而开放，等级越高奖励越丰厚\n2、副本难度会随着等级提升而提高", GodColor.WHITE, UILabel.Effect.Shadow);
        UIEventListener.Get(closeBtn).onClick = OnClickCloseBtnHandler;
        // The background click area uses the same handler as the close button, so tapping outside
        // the panel closes it.
        UIEventListener.Get(clickContainer).onClick = OnClickCloseBtnHandler;
        this.uiGrid = grid.GetComponent<UIGrid>();
    }
    void OnClickCloseBtnHandler(GameObject obj)
    {
        God.AudioManager.PlayAudio(GodAudioName.COMMON_CLOSEUI);
        God.ViewManager.CloseView(ViewKeys.TRIAL_AWARD_VIEW);
    }

    void Update()
    {
        if (isChanged)
        {
            isChanged = false;

            Player player = DomainUtil.Player;
            List<Award> awardList = trialInfo.GetPreviewAwardList();
            List<int> levelList = trialInfo.GetPreviewAwardLimitLevelList();
            // Asks for exactly awardList.Count items cloned from the award template under grid,
            // passing the previous list back in. The grid is then repositioned so the icons lay
            // out in order.
            this.itemList = GodUnityUtil.GetShowGameObjectList(award, awardList.Count, itemList, grid, false);
            this.uiGrid.Reposition();
            // awardList and levelList are read by the same index, so each award pairs with the
            // level limit at its position.
            for (int i = 0; i < awardList.Count; i++)
            {
                PackageIconController iconController = itemList[i].GetComponent<PackageIconController>();
                iconController.SetIcon(awardList[i].ItemID, 1f);
                // The second argument is true when the player is below the required level. For
                // example, a level 20 player and a limit of 30 gives true.
                iconController.ShowLimitLevel(levelList[i], player.Level < levelList[i]);
                UIEventListener.Get(itemList[i]).onClick = OnClickItemHandler;
            }
        }
    }

    public TrialInfo TrialInfo
    {
        get
        {
            return this.trialInfo;
        }
        // The grid is rebuilt on the next Update, not inside the setter.
        set
        {
            this.isChanged = true;
            this.trialInfo = value;
        }
    }

    private void OnClickItemHandler(GameObject obj)
    {
        God.AudioManager.PlayAudio(GodAudioName.COMMON_CLICK);
        // Reads the item ID back from the icon's component, so a click needs no lookup into
        // awardList.
        ToolTipsManager.GetInstance().ShowTips(obj.GetComponent<PackageIconController>().ItemID, string.Empty);
    }


}
