/*
 * Popup listing all mystical challenge levels on one grid line. Each OnChangedExpeditionInfo event
 * replaces the list from the owner, which flags a rebuild on the next Update. Cards are created or
 * reused and filled by index, the scroll view is reset, and the popup closes itself when no levels
 * remain.
 */
using UnityEngine;
using bralania.god.expedition;
using bralania.god.main;
using System.Collections.Generic;
using bralania.god.common;
using bralania.god.basal;

class MysticalLevelPanelController : MonoBehaviour
{
    public GameObject closeBtn;
    public GameObject levelGrid;
    public GameObject levelItem;
    public GameObject scorllView;
    private List<GameObject> itemList;
    private bool isChanged;
    private List<ExpeditionChallangeLevelInfo> challangeLevelsInfoList;
    private UIGrid uiGrid;
    private UIScrollView uiSV;
    void Start()
    {
        UIEventListener.Get(closeBtn).onClick = OnClickCloseBtnHandler;
        uiGrid = levelGrid.GetComponent<UIGrid>();
        uiSV = scorllView.GetComponent<UIScrollView>();
        ExpeditionEventsEx.GetExpeditionEvents(God.Context).OnChangedExpeditionInfo.Add(OnChangedExpeditionInfoHandler);
    }

    private void OnClickCloseBtnHandler(GameObject obj)
    {
        God.AudioManager.PlayAudio(GodAudioName.COMMON_CLOSEUI);
        God.ViewManager.CloseView(ViewKeys.MYSTICAL_LEVEL_VIEW);
    }

    private void OnChangedExpeditionInfoHandler(bralania.core.EventInfo<System.EventArgs, object> info)
    {
        ChallangeLevelsInfoList = DomainUtil.ExpeditionOwner.GetExpeditionChallangeLevelList();
    }

    void Update()
    {
        if (isChanged)
        {
            isChanged = false;
            int challangeLevelsCount = ChallangeLevelsInfoList.Count;
            uiGrid.repositionNow = true;
            // maxPerLine is set to the level count so every card fits on a single grid line.
            uiGrid.maxPerLine = challangeLevelsCount;
            itemList = GodUnityUtil.GetShowGameObjectList(levelItem, challangeLevelsCount, itemList, levelGrid);
            uiGrid.Reposition();
            for (int i = 0; i < challangeLevelsCount; i++)
            {
                itemList[i].GetComponent<MysticalLevelItemController>().ChallangeLevelsInfo = ChallangeLevelsInfoList[i];
                // Each card gets its level before the award check. The award box view is opened
                // once per level holding a pass award, with the owner's Type set to the
                // challenge-level type first.
                if (ChallangeLevelsInfoList[i].HasPassAward())
                {
                    DomainUtil.ExpeditionOwner.Type = GodItemType.EXPEDITION_CHALLANGE_LEVELS;
                    God.ViewManager.OpenView(ViewKeys.EXPEDITION_AWARD_BOX_VIEW);
                }
            }
            uiSV.ResetPosition();
            // With an empty list the popup closes itself in the same frame.
            if (challangeLevelsCount <= 0)
            {
                God.ViewManager.CloseView(ViewKeys.MYSTICAL_LEVEL_VIEW);
            }
        }
    }

    public List<ExpeditionChallangeLevelInfo> ChallangeLevelsInfoList
    {
        get { return challangeLevelsInfoList; }
        set
        {
            challangeLevelsInfoList = value;
            isChanged = true;
        }
    }
}
