/*
 * One card in the mystical level list: shows the floor number, the defender's power, name and
 * level, one item per fighter, and a countdown label. Static content is redrawn once per
 * assignment of ChallangeLevelsInfo. The countdown label is refreshed every frame from the info's
 * own timer. The challenge button opens the formation screen for this level.
 */
using UnityEngine;
using bralania.god.expedition;
using bralania.god.basal;
using bralania.god.common;
using bralania.god.main;
using bralania.god.campaign;
using System;
using bralania.god.formation;
using System.Collections.Generic;
using bralania.god.fighter;

class MysticalLevelItemController : MonoBehaviour
{
    public GameObject title;
    public GameObject timeLabel;
    public GameObject challangeBtn;
    public GameObject grid;
    public GameObject formationerItem;
    public GameObject powerLabel;
    public GameObject nameLabel;
    private List<GameObject> itemList;
    private ExpeditionChallangeLevelInfo challangeLevelsInfo;
    private bool isChanged;
    private UIGrid uiGrid;

    void Start()
    {
        UIEventListener.Get(challangeBtn).onClick = OnClickChallangeBtnHandler;
        uiGrid = grid.GetComponent<UIGrid>();
    }

    private void OnClickChallangeBtnHandler(GameObject obj)
    {
        God.AudioManager.PlayAudio(GodAudioName.COMMON_CLICK);
        ExpeditionOwner owner = DomainUtil.ExpeditionOwner;
        if (owner.CanChallenge())
        {
            owner.Type = GodItemType.EXPEDITION_CHALLANGE_LEVELS;
            // The challenge type is set on the shared owner before the time check, so it changes
            // even when the level has expired and nothing opens. After opening, the level's TeamID
            // is stored as the current guard ID.
            if (ChallangeLevelsInfo.GetRemainTime() > 0)
            {
                Attr attr = new Attr();
                attr.Set("ExpedotionLevelID", ChallangeLevelsInfo.ID);
                attr.Set("formationID", 1022000400);
                DomainUtil.FormationOwner.OpenFormation(attr);
                owner.CurExpChallangeLevelsGuardID = ChallangeLevelsInfo.TeamID;
            }
        }
        else
        {
            MainEventsEx.GetMainEvents(God.Context).onRequestTipBoxOpen.Trigger(this, TipBoxArgs.Create("主角已死亡且无复活次数，无法挑战", 1.5f));
        }
    }

    private void Update()
    {
        // This block assumes the info is not null; only the per-frame label below checks for null.
        if (isChanged)
        {            
            isChanged = false;
            GodUnityUtil.SetLabelText(title, "第" + ChallangeLevelsInfo.Node + "层", GodColor.BROWN, UILabel.Effect.Shadow);
            GodUnityUtil.SetLabelText(powerLabel, ChallangeLevelsInfo.Formation.Power.ToString(), GodColor.YELLOW, UILabel.Effect.Shadow);
            GodUnityUtil.SetLabelText(nameLabel, ChallangeLevelsInfo.GuadeName + "  Lv." + ChallangeLevelsInfo.GuadeLevel, GodColor.YELLOW, UILabel.Effect.Shadow);
            List<FighterInfo> fighterList = ChallangeLevelsInfo.Formation.GetFighterList();
            itemList = GodUnityUtil.GetShowGameObjectList(formationerItem, fighterList.Count, itemList, grid);
            uiGrid.Reposition();
            for (int i = 0; i < fighterList.Count; i++)
            {                              
                ExpeditionFighterItemController controller = itemList[i].GetComponent<ExpeditionFighterItemController>();
                controller.UpdateByData(fighterList[i]);
            }
        }
        if (ChallangeLevelsInfo != null)
        {
            // Arguments are evaluated left to right, so GetRemainTimeDesc runs before TimeColor is
            // read and sets it to red whenever time remains; an expired level gets empty text.
            GodUnityUtil.SetLabelText(timeLabel, ChallangeLevelsInfo.GetRemainTimeDesc(), ChallangeLevelsInfo.TimeColor, UILabel.Effect.Shadow);
        }
    }

    public ExpeditionChallangeLevelInfo ChallangeLevelsInfo
    {
        get { return challangeLevelsInfo; }
        set
        {
            challangeLevelsInfo = value;
            isChanged = true;
        }
    }
}
