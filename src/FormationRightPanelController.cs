/*
 * Keeps the formation side panel in step with the current formation and starts the battle request
 * from it. OnEnable subscribes to the owner-changed event and sets a dirty flag, and Update
 * redraws the power, fighter slots, totem and button caption once per change. A click sends the
 * request for the current formation and blocks further clicks until RequestBattleCallback runs. On
 * success the callback closes the view for non-fight formations and fires formation-completed; on
 * failure it hides the battlefield loading screen.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using bralania.core;
using bralania.god;
using bralania.god.formation;
using bralania.god.fighter;
using bralania.god.basal;
using bralania.god.common;
using bralania.god.main;
using bralania.god.role;
using bralania.god.mission;
using bralania.god.package;


public class FormationRightPanelController : MonoBehaviour
{
    public GameObject powerLabel;
    public GameObject totemItem;

    public GameObject playerItem;
    public GameObject outputItem;
    public GameObject shieldsItem;
    public GameObject aidItem;
    public GameObject operationLabel;

    private List<GameObject> fighterItemList;
    public FormationRightPanelController()
    {

    }

    void Start()
    {
        // The list index matches the fighter list index: 0 is output, 2 player, 3 shields and 4
        // aid, while 1 and 5 hold null, so fighters at those positions get no slot drawn.
        fighterItemList = new List<GameObject>();
        fighterItemList.Add(this.outputItem);
        fighterItemList.Add(null);
        fighterItemList.Add(this.playerItem);
        fighterItemList.Add(this.shieldsItem);
        fighterItemList.Add(this.aidItem);
        fighterItemList.Add(null);
    }

    void OnEnable()
    {
        FormationEvents events = God.Context.GetFormationEvents();
        events.onFormationOwnerChanged.Add(this.FormationOwnerChangedHandler);
        // Set on every enable because the handler is removed while disabled, so changes made
        // meanwhile would otherwise never be drawn.
        this.changed = true;
    }

    void OnDisable()
    {
        FormationEvents events = God.Context.GetFormationEvents();
        events.onFormationOwnerChanged.Remove(this.FormationOwnerChangedHandler);
    }

    private bool changed = false;
    /// <summary>
    /// Unity calls Start before the first Update, so fighterItemList is built before this reads it,
    /// even though OnEnable has already marked the panel dirty.
    /// </summary>
    void Update()
    {
        if (this.changed)
        {
            bralania.god.formation.Formation formation = DomainUtil.FormationOwner.GetCurFormation();
            this.powerLabel.SetLabelText(formation.Power.ToString(), UILabel.Effect.Shadow);
            List<Fighter> fighterList = formation.GetFighterList();
            // Bounded by both counts, so fighters past the sixth are not drawn and a short
            // formation leaves the later slots untouched.
            for (int i = 0; i < fighterList.Count && i < this.fighterItemList.Count; ++i)
            {
                GameObject go = this.fighterItemList[i];
                if (go != null)
                {
                    go.GetComponent<FormationItemController>().UpdateByData(fighterList[i]);
                }
            }
            this.totemItem.GetComponent<TotemItemController>().UpdateByData(formation.GetTotem());

            FormationOwner owner = DomainUtil.FormationOwner;
            // ItemID is cast through long to the FormationID enum; the same conversion backs the
            // FormationID property below.
            FormationID formationID = (FormationID)(long)owner.GetCurFormation().ItemID;
            if (FormationIDS.IsNotFight(formationID))
            {
                this.operationLabel.SetLabelText("确定", UILabel.Effect.Shadow);
            }
            else
            {
                this.operationLabel.SetLabelText("开始战斗", UILabel.Effect.Shadow);
            }

            // Cleared only after the whole redraw, so several owner-changed events between frames
            // cause a single redraw.
            this.changed = false;
        }
    }

    private void FormationOwnerChangedHandler(EventInfo<System.EventArgs, System.Object> info)
    {
        this.changed = true;
    }


    private bool locked = false;
    public void OperationBtnClickHandler()
    {
        // The lock is released only in RequestBattleCallback, so repeated clicks send no new
        // request while one is pending.
        if (!this.locked)
        {
            FormationIDS.RequestBattle(this.FormationID, DomainUtil.FormationOwner.GetParam(), this.RequestBattleCallback);
            // The loading screen and the audio stop happen only for fight formations; the
            // challenge sound plays in both cases.
            if (!FormationIDS.IsNotFight(this.FormationID))
            {
                God.ViewManager.ShowLoading("LOADING_BATTLEFIELD");
                God.AudioManager.StopAllAudio();
            }
            God.AudioManager.PlayAudio(GodAudioName.COMMON_CHALLENGE, false);

            this.locked = true;
        }
    }

    private FormationID FormationID
    {
        // Read fresh on each access, so the callback checks whichever formation is current when
        // the response arrives.
        get { return (FormationID)(long)DomainUtil.FormationOwner.GetCurFormation().ItemID; }
    }

    private void RequestBattleCallback(GodResponse response)
    {
        if (response.Succeed)
        {
            if (FormationIDS.IsNotFight(this.FormationID))
            {
                God.ViewManager.CloseView(ViewKeys.FORMATION_VIEW);
            }
            God.Context.GetFormationEvents().onFormationCompleted.Trigger(DomainUtil.FormationOwner, null);
        }
        else
        {
            God.ViewManager.HideLoading("LOADING_BATTLEFIELD");
        }
        // Unlocked after both success and failure so the button works again.
        this.locked = false;
    }
}
