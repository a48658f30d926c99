/*
 * Top-level expedition panel: on every OnChangedExpeditionInfo event it takes the current owner
 * from DomainUtil, sets the all-clear label and hides the right column once everything is passed.
 * It then hands the owner to both column controllers, which redraw on their next Update. The back
 * button closes the expedition view.
 */
using UnityEngine;
using bralania.god.expedition;
using bralania.god.main;
using bralania.god.common;
using bralania.god.basal;
using bralania.god.formation;

class ExpeditionPanelController : MonoBehaviour
{
    public GameObject backBtn;
    public GameObject expeditionLeftCon;

    public GameObject expeditionRightCon;
    
    public GameObject allPassLabel;

    private ExpeditionLeftConController expeditionLeftConController;
    private ExpeditionRightConController expeditionRightConController;

    void Start()
    {
        expeditionLeftConController = expeditionLeftCon.GetComponent<ExpeditionLeftConController>();
        expeditionRightConController = expeditionRightCon.GetComponent<ExpeditionRightConController>();
        UIEventListener.Get(backBtn).onClick = OnClickBackBtnHandler;
        ExpeditionEventsEx.GetExpeditionEvents(God.Context).OnChangedExpeditionInfo.Add(OnChangedExpeditionInfoHandler);
    }

    private void OnChangedExpeditionInfoHandler(bralania.core.EventInfo<System.EventArgs, object> info)
    {
        ExpeditionOwner owner = DomainUtil.ExpeditionOwner;      
        if (owner.IsAllPass())
        {
            GodUnityUtil.SetLabelText(allPassLabel, "恭喜您已全部通关！", GodColor.YELLOW, UILabel.Effect.Shadow);
        }
        else
        {
            GodUnityUtil.SetLabelText(allPassLabel, string.Empty, UILabel.Effect.Shadow);
        }
        expeditionRightCon.SetActive(!owner.IsAllPass());
        expeditionLeftConController.Owner = owner;
        expeditionRightConController.Owner = owner;
        // OpenView is called once per level holding a pass award, each time after setting Type to
        // EXPEDITION_LEVELS. The mystical panel sets the challenge type before opening the same
        // view, so Type tells the two sources apart.
        foreach (ExpeditionLevelInfo model in owner.GetExpeditionLevelList())
        {
            if (model.HasPassAward())
            {
                DomainUtil.ExpeditionOwner.Type = GodItemType.EXPEDITION_LEVELS;
                God.ViewManager.OpenView(ViewKeys.EXPEDITION_AWARD_BOX_VIEW);
            }
        }
    }

    private void OnClickBackBtnHandler(GameObject obj)
    {
        God.AudioManager.PlayAudio(GodAudioName.COMMON_RETURN);
        God.ViewManager.CloseView(ViewKeys.EXPEDITION_VIEW);
    }
}
