/*
 * Right column of the expedition screen: shows the defending team of the current challenge level,
 * or the owner's final show level when there is none. It displays the team's power, defender name
 * and level, one item per fighter, and the hero's remaining revives. Setting Owner flags a redraw
 * for the next Update. The challenge button opens the formation screen when the owner allows a
 * challenge, and otherwise shows a short tip.
 */
using UnityEngine;
using System.Text;
using bralania.god.expedition;
using System;
using bralania.god.basal;
using bralania.god.common;
using bralania.god.domain;
using bralania.god.main;
using bralania.god.campaign;
using bralania.god.formation;
using System.Collections.Generic;
using bralania.god.fighter;

class ExpeditionRightConController : MonoBehaviour
{
    public GameObject challengeBtn;
    public GameObject grid;
    public GameObject formationerItem;
    public GameObject powerLabel;
    public GameObject nameLabel;
    public GameObject reviveTime;
    private List<GameObject> itemList;
    private ExpeditionOwner owner;
    private bool isChanged;

    void Start()
    {
        UIEventListener.Get(challengeBtn).onClick = OnClickChallengeBtnHandler;
    }

    private bool CheckCurChallangeLevelsInfo()
    {
        return Owner.GetCurrentChallangeLevelsInfo() != null;
    }

    private void OnClickChallengeBtnHandler(GameObject obj)
    {
        God.AudioManager.PlayAudio(GodAudioName.COMMON_CLICK);
        // When a challenge is allowed, the level type is recorded on the shared owner first. The
        // formation screen then opens with the current level's ID and a fixed formation ID; with
        // no current level nothing opens after the type change.
        if (Owner.CanChallenge())
        {
            DomainUtil.ExpeditionOwner.Type = GodItemType.EXPEDITION_LEVELS;
            {
                if (CheckCurChallangeLevelsInfo())
                {
                    Attr attr = new Attr();
                    attr.Set("ExpedotionLevelID", Owner.GetCurrentChallangeLevelsInfo().ID);
                    attr.Set("formationID", 1022000400);
                    DomainUtil.FormationOwner.OpenFormation(attr);
                }
            }
        }
        else
        {
            MainEventsEx.GetMainEvents(God.Context).onRequestTipBoxOpen.Trigger(this, TipBoxArgs.Create("主角已死亡且无复活次数，无法挑战", 1.5f));
        }
    }

    private void Update()
    {
        if (isChanged)
        {
            isChanged = false;
            {
                ExpeditionLevelInfo model = null;
                if (CheckCurChallangeLevelsInfo())
                {
                    model = Owner.GetCurrentChallangeLevelsInfo();
                }
                else
                {
                    model = Owner.GetFinalShowLevels();
                }
                if (model != null)
                {
                    GodUnityUtil.SetLabelText(powerLabel, model.Formation.Power.ToString(), GodColor.YELLOW, UILabel.Effect.Shadow);
                    GodUnityUtil.SetLabelText(nameLabel, model.GuadeName + "  Lv." + model.GuadeLevel, GodColor.YELLOW, UILabel.Effect.Shadow);
                    List<FighterInfo> fighterList = model.Formation.GetFighterList();
                    // Fighter items are created or reused to match the fighter count, and the grid
                    // is repositioned before each is filled from the fighter with the same index.
                    itemList = GodUnityUtil.GetShowGameObjectList(formationerItem, fighterList.Count, itemList, grid);
                    grid.GetComponent<UIGrid>().Reposition();
                    for (int i = 0; i < fighterList.Count; i++)
                    {                      
                        ExpeditionFighterItemController controller = itemList[i].GetComponent<ExpeditionFighterItemController>();
                        controller.UpdateByData(fighterList[i]);
                    }
                }

                // The revive count is written even when no level model was found.
                StringBuilder sb = new StringBuilder();
                sb.Append("主角剩余复活次数：");
                sb.Append(Owner.CurrRevive);
                GodUnityUtil.SetLabelText(reviveTime, sb.ToString(), GodColor.YELLOW, UILabel.Effect.Shadow);
            }
        }
    }

    public ExpeditionOwner Owner
    {
        get { return owner; }
        set
        {
            owner = value;
            isChanged = true;
        }
    }
}
