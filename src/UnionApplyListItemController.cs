/*
 * Shows one applicant row in the union application list. The panel assigns UnionApplicantInfo,
 * which only raises a flag, and Update redraws the labels, head icon and VIP level on the next
 * frame. The agree and refuse buttons send the applicant's PlayerID to UnionService. On success
 * the applicant is removed from the shared UnionOwner list, and onRefreshUnionApplicantList is
 * raised so the panel rebuilds its rows.
 */
using UnityEngine;
using bralania.god.union;
using bralania.god.server;
using bralania.god.basal;
using bralania.god.common;
using bralania.god.main;

class UnionApplyListItemController : MonoBehaviour
{
    public GameObject nameLabel;
    public GameObject levelLabel;
    public GameObject ranking;
    public GameObject agreeBtn;
    public GameObject refuseBtn;
    public GameObject head;
    public GameObject vip;

    UnionApplicantPlayer unionApplicantInfo;

    /// <summary>
    /// A dirty flag set by the UnionApplicantInfo setter and cleared by Update, so each assignment
    /// is drawn once.
    /// </summary>
    bool isChanged;
    PlayerHeadController headController;
    UnionVipInfoController vipController;
    void Start()
    {
        AddHandler();
        // Update first runs after Start, so these controllers are cached before the first redraw
        // needs them.
        headController = head.GetComponent<PlayerHeadController>();
        vipController = vip.GetComponent<UnionVipInfoController>();
    }

    void AddHandler()
    {
        UIEventListener.Get(agreeBtn).onClick = OnClickAgreeBtnHandler;
        UIEventListener.Get(refuseBtn).onClick = OnClickRefuseBtnHandler;
    }

    void OnClickRefuseBtnHandler(GameObject obj)
    {
        God.AudioManager.PlayAudio(GodAudioName.COMMON_CLICK);
        God.GetService<UnionService>().RejectApplication(UnionApplicantInfo.PlayerID, RejectApplicationCallback);
    }

    void RejectApplicationCallback(GodResponse response)
    {
        if (response.Succeed)
        {
            RemoveApplicant();
        }
    }

    void OnClickAgreeBtnHandler(GameObject obj)
    {
        God.AudioManager.PlayAudio(GodAudioName.COMMON_CLICK);
        God.GetService<UnionService>().Accept(UnionApplicantInfo.PlayerID, AcceptSuccCallback);
    }

    void AcceptSuccCallback(GodResponse response)
    {
        if(response.Succeed)
        {

            RemoveApplicant();
        }
        else
        {
            // A failed accept refetches the whole list from the server instead of removing the row
            // locally. The refresh event is raised only if that fetch succeeds.
            God.GetService<UnionService>().GetApplicationList(GetApplicationListHandler);
        }
    }

    void GetApplicationListHandler(GodResponse response)
    {
        if (response.Succeed)
        {
            UnionEventsEx.GetUnionEvents(God.Context).onRefreshUnionApplicantList.Trigger(this, null);
        }
    }

    void RemoveApplicant()
    {
        // The applicant must be removed from the domain before the event fires, because the
        // panel's handler reads the list back from UnionOwner.
        DomainUtil.UnionOwner.RemoveApplicant(UnionApplicantInfo.PlayerID);
        UnionEventsEx.GetUnionEvents(God.Context).onRefreshUnionApplicantList.Trigger(this, null);
    }
    void Update()
    {
        if (isChanged)
        {
            isChanged = false;

            nameLabel.SetLabelText(UnionApplicantInfo.Name, GodColor.GOLD, UILabel.Effect.Shadow);
            levelLabel.SetLabelText(UnionApplicantInfo.Level.ToString(), GodColor.GOLD, UILabel.Effect.Shadow);
            ranking.SetLabelText("竞技排名:" + UnionApplicantInfo.ColoseoRank.ToString(), GodColor.GOLD, UILabel.Effect.Shadow);
            headController.SetIcon(UnionApplicantInfo.GetHeadID(),true);
            vipController.VipLevel = UnionApplicantInfo.VipLevel;
        }
    }

    public UnionApplicantPlayer UnionApplicantInfo 
    {
        get 
        {
            return unionApplicantInfo;
        }
        set 
        {
            unionApplicantInfo = value;
            // Several assignments within one frame lead to a single redraw that uses the last
            // value.
            isChanged = true;
        }
    }
}
