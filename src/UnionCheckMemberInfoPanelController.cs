/*
 * Shows a member detail popup. The caller assigns UnionMemberInfo, and the next Update draws the
 * head, level, name, ranking, union name and power. If the member has a formation, power comes
 * from that formation and one fighter item is filled per fighter through
 * UnionFighterItemController.UpdateByData. Otherwise power is the member's own Power.
 */
using UnityEngine;
using bralania.god.union;
using bralania.god.common;
using System.Collections.Generic;
using System.Text;
using bralania.god.fighter;
using bralania.god.basal;

class UnionCheckMemberInfoPanelController : MonoBehaviour
{
    public GameObject closeBtn;
    public GameObject head;
    public GameObject levelLabel;
    public GameObject nameLabel;
    public GameObject rankingLabel;
    public GameObject powerLabel;
    public GameObject unionNameLabel;
    public GameObject grid;
    public GameObject formationItem;

    List<GameObject> itemList;
    UnionMemberInfo unionMemberInfo;

    bool isChanged;
    PlayerHeadController headController;
    UIGrid uiGrid;
    void Start()
    {
        UIEventListener.Get(closeBtn).onClick = OnClickCloseBtnHandler;

        headController = head.GetComponent<PlayerHeadController>();
        uiGrid = grid.GetComponent<UIGrid>();
    }
    void OnClickCloseBtnHandler(GameObject obj)
    {
        // Closing goes through the view manager by key, not by hiding this object.
        God.ViewManager.CloseView(ViewKeys.UNION_MEMBER_CHECK_VIEW);
    }

    void Update()
    {
        if (isChanged)
        {
            isChanged = false;

            headController.SetIcon(unionMemberInfo.GetHeadID(), true);

            StringBuilder levelContent = new StringBuilder();
            // Each part is coloured separately and then joined; for example, a yellow "Lv."
            // followed by a white "35".
            levelContent.Append(GodUnityUtil.GetAndSetColorStr("Lv.",GodColor.YELLOW));
            levelContent.Append(GodUnityUtil.GetAndSetColorStr(unionMemberInfo.Level.ToString(),GodColor.WHITE));
            levelLabel.SetLabelText(levelContent.ToString(), UILabel.Effect.Shadow);

            nameLabel.SetLabelText(unionMemberInfo.Name, GodColor.WHITE, UILabel.Effect.Shadow);

            StringBuilder rankingContent = new StringBuilder();
            rankingContent.Append(GodUnityUtil.GetAndSetColorStr("排名:",GodColor.YELLOW));
            rankingContent.Append(GodUnityUtil.GetAndSetColorStr(unionMemberInfo.ColoseoRank.ToString(),GodColor.WHITE));
            rankingLabel.SetLabelText(rankingContent.ToString(), UILabel.Effect.Shadow);

            StringBuilder unionNameContent = new StringBuilder();
              unionNameContent.Append(GodUnityUtil.GetAndSetColorStr("来自公会:",GodColor.YELLOW));
            // The union name comes from the viewing player's own union domain, not from the member
            // data.
            unionNameContent.Append(GodUnityUtil.GetAndSetColorStr(DomainUtil.UnionOwner.UnionName, GodColor.WHITE));
            unionNameLabel.SetLabelText(unionNameContent.ToString(), UILabel.Effect.Shadow);

            if (unionMemberInfo.HasFormation())
            {
                StringBuilder powerContent = new StringBuilder();
                powerContent.Append(GodUnityUtil.GetAndSetColorStr("总战斗力:",GodColor.YELLOW));
                powerContent.Append(GodUnityUtil.GetAndSetColorStr(unionMemberInfo.Formation.Power.ToString(),GodColor.WHITE));
                powerLabel.SetLabelText(powerContent.ToString(), UILabel.Effect.Shadow);

                // One fighter row is shown per fighter; for example, 4 fighters show 4 rows.
                itemList = GodUnityUtil.GetShowGameObjectList(formationItem,unionMemberInfo.Formation.GetFighterList().Count,itemList,grid,false);
                uiGrid.Reposition();
                for(int i = 0;i < unionMemberInfo.Formation.GetFighterList().Count;i++){
                    itemList[i].GetComponent<UnionFighterItemController>().UpdateByData(unionMemberInfo.Formation.GetFighterList()[i]);
                }
            }
            else
            {
                // This branch leaves the fighter rows as they are.
                StringBuilder powerContent = new StringBuilder();
                powerContent.Append(GodUnityUtil.GetAndSetColorStr("总战斗力:",GodColor.YELLOW));
                powerContent.Append(GodUnityUtil.GetAndSetColorStr(unionMemberInfo.Power.ToString(),GodColor.WHITE));
                powerLabel.SetLabelText(powerContent.ToString(), UILabel.Effect.Shadow);
            }
        }
    }

    public UnionMemberInfo UnionMemberInfo
    {
        get
        {
            return unionMemberInfo;
        }
        set
        {
            unionMemberInfo = value;
            isChanged = true;
        }
    }


}
