using System;
using System.Collections.Generic;
using UnityEngine;

using bralania.god.mission;
using bralania.god.common;
using bralania.god.main;

/// <summary>
/// Daily and goal mission panel, shared by both views: the event handlers set MissionType on each
/// open. The rows are redrawn on the next Update after IsChange is raised.
/// </summary>
class MissionPanelController : MonoBehaviour
{
    public GameObject item;
    public GameObject grid;
    public GameObject closeBtn;

    private List<GameObject> itemList = new List<GameObject>();

    public MissionType MissionType { get; set; }

    public bool IsChange { get; set; }

    void OnEnable()
    {
        UIEventListener.Get(closeBtn).onClick = CloseHandler;
        MissionEventsEx.GetMissionEvents(God.Context).GetOnMissionOwnerChange().Add(MissionOwnerHandler);
        MissionEventsEx.GetMissionEvents(God.Context).GetOnMissionStateChange().Add(MissionStateHandler);
    }

    void OnDisable()
    {
        MissionEventsEx.GetMissionEvents(God.Context).GetOnMissionOwnerChange().Remove(MissionOwnerHandler);
        MissionEventsEx.GetMissionEvents(God.Context).GetOnMissionStateChange().Remove(MissionStateHandler);
    }

    private void MissionOwnerHandler(bralania.core.EventInfo<EventArgs, object> info)
    {
        IsChange = true;
    }

    private void MissionStateHandler(bralania.core.EventInfo<MissionEventArgs, object> info)
    {
        IsChange = true;
    }

    private void CloseHandler(GameObject obj)
    {
        God.AudioManager.PlayAudio(GodAudioName.COMMON_CLOSEUI, false);
        God.ViewManager.CloseView(MissionType.Equals(MissionType.GOAL) ? ViewKeys.GOAL_MISSION_VIEW : ViewKeys.DAILY_MISSION_VIEW);
    }

    /// <summary>
    /// The missions of MissionType and of the types MissionTypes relates to it (DAILY lists the
    /// card and meal missions too) whose models CanShow. Finished missions come first, then by
    /// priority (CommonMissionComparer).
    /// </summary>
    void Update()
    {
        if (IsChange)
        {
            IsChange = false;
            List<Mission> missionList = new List<Mission>();
            foreach (MissionType type in MissionType.GetRelateTypeList())
            {
                missionList.AddRange(DomainUtil.MissionOwner.GetMissionList(type).FindAll(mission => mission.Model.CanShow()));
            }
            missionList.Sort(new CommonMissionComparer());
            itemList = GodUnityUtil.GetShowGameObjectList(item, missionList.Count, itemList, grid, false);
            for (int i = 0; i < missionList.Count; i++)
            {
                itemList[i].GetComponent<MissionActivityItemController>().UpdateData(missionList[i].Model, missionList[i].MissionState, missionList[i].GetFirstCondition());
            }
            grid.GetComponent<UIGrid>().Reposition();
        }
    }
}
