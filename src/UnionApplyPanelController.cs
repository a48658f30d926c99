/*
 * Shows a popup listing pending union applicants. On onRefreshUnionApplicantList it reloads the
 * list from UnionOwner, and on the next Update it reuses or creates one row per applicant and
 * hands each row its data. Nothing is loaded in Start, so rows appear only after the refresh event
 * fires. The close button goes back and asks for pop box 1 to close.
 */
using UnityEngine;
using System.Collections.Generic;
using bralania.core;
using bralania.god.union;
using bralania.god.common;
using bralania.god.server;
using bralania.god.basal;
using bralania.god.main;

class UnionApplyPanelController : MonoBehaviour
{
    public GameObject applyListGrid;
    public GameObject applyListItem;
    public GameObject closeBtn;

    List<UnionApplicantPlayer> unionApplicantPlayerList;

    bool isChanged;
    List<GameObject> itemList;
    UIGrid applyListUIGrid;
    void Start()
    {
        AddHandler();
        applyListUIGrid = applyListGrid.GetComponent<UIGrid>();

    }

    void AddHandler()
    {

        UIEventListener.Get(closeBtn).onClick = OnClickCloseBtnHandler;
        
        //申请列表刷新
        UnionEventsEx.GetUnionEvents(God.Context).onRefreshUnionApplicantList.Add(RefreshUnionApplicantListHandler);

    }

    //移除监听
    void OnDestroy()
    {
        // The listener is added in Start and removed here, so it stays subscribed for the object's
        // whole lifetime, including while it is inactive.
        UnionEventsEx.GetUnionEvents(God.Context).onRefreshUnionApplicantList.Remove(RefreshUnionApplicantListHandler);
    }
    void OnClickCloseBtnHandler(GameObject obj)
    {
        God.AudioManager.PlayAudio(GodAudioName.COMMON_CLOSEUI);
        God.AS.Back(obj);
        MainEventsEx.GetMainEvents(God.Context).onRequestPopBoxClose.Trigger(this, RequestPopBoxCloseArgs.Create(1));
    }

    void RefreshUnionApplicantListHandler(EventInfo<System.EventArgs, System.Object> info)
    {
        UnionApplicantPlayerList = DomainUtil.UnionOwner.GetUnionApplicantPlayerList();
    }

    void Update()
    {
        if (isChanged) 
        {
            isChanged = false;
            // The shown rows match the list size. For example, 3 applicants show 3 rows, and
            // itemList[0..2] receive applicants 0..2.
            int index = UnionApplicantPlayerList.Count;
            itemList = GodUnityUtil.GetShowGameObjectList(applyListItem, index, itemList, applyListGrid,false);
            // The grid is repositioned after the set of shown rows changes, so rows do not overlap
            // or leave gaps.
            applyListUIGrid.Reposition();
            for (int i = 0; i < index; i++)
            {
                itemList[i].GetComponent<UnionApplyListItemController>().UnionApplicantInfo = UnionApplicantPlayerList[i];
            }
  
        }
    }

    public List<UnionApplicantPlayer> UnionApplicantPlayerList
    {
        get { return unionApplicantPlayerList; } set { unionApplicantPlayerList = value; isChanged = true; }
    }
}
