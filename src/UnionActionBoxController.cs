/*
 * Shows a pop-up list of actions on one union member and runs the chosen action. Setting
 * UnionActionTypeList only raises a flag. The next Update builds one button per type under the
 * grid, sizes the background, and routes each click to OnClickItemHandler. The caller must set
 * PlayerID and UnionMemberInfo before a click, since every action reads one of them.
 * UnionSOHandler registers handlers for the matching UnionService operation IDs.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using dto;
using bralania.god.basal;
using bralania.god.common;
using bralania.god.main;
using bralania.god.server;
using bralania.god.union;

class UnionActionBoxController : MonoBehaviour
{
    public GameObject grid;
    public GameObject btn;
    public GameObject bg;

    private List<GameObject> itemList;
    /// <summary>
    /// Set by the list setter and cleared by Update, so each assignment causes one rebuild, on the
    /// next frame.
    /// </summary>
    private bool isChanged = false;
    private List<UnionActionType> unionActionTypeList;
    private UIGrid uiGrid;
    private UISprite bgUIS;
    

    public List<UnionActionType> UnionActionTypeList
    {
        get { return unionActionTypeList; }
        set
        {
            unionActionTypeList = value;
            isChanged = true;
        }
    }

    public long PlayerID { get; set; }

    public UnionMemberInfo UnionMemberInfo { get; set; }

    private UnionOwner Owner
    {
        get { return DomainUtil.UnionOwner; }
    }

    // Use this for initialization
    void Start()
    {
        uiGrid = grid.GetComponent<UIGrid>();
        bgUIS = bg.GetComponent<UISprite>();
    }

    // Update is called once per frame
    void Update()
    {
        // Deferring the rebuild to Update means uiGrid and bgUIS, cached in Start, are ready
        // before they are used.
        if (isChanged)
        {
            isChanged = false;
            int len = UnionActionTypeList.Count;
            itemList = GodUnityUtil.GetShowGameObjectList(btn, len, itemList, grid, false);
            uiGrid.Reposition();
            for (int i = 0; i < len; i++)
            {
                itemList[i].GetComponent<UnionActionBoxBtnController>().UnionActionType = UnionActionTypeList[i];
                UIEventListener.Get(itemList[i]).onClick = OnClickItemHandler;
            }
            // The background grows by 95 units per button: three actions give a height of 285.
            bgUIS.height = 95 * len;
        }
    }

    void OnClickItemHandler(GameObject obj)
    {
        God.AudioManager.PlayAudio(GodAudioName.COMMON_CLICK, false);
        UnionActionType unionActionType = obj.GetComponent<UnionActionBoxBtnController>().UnionActionType;
        string content = string.Empty;
        God.AS.Back(base.gameObject);
        
        MainEvents mainEvents = MainEventsEx.GetMainEvents(God.Context);
        // The pop box is asked to close before any action runs; CHECK and SECRET send the same
        // request again.
        mainEvents.onRequestPopBoxClose.Trigger(this, RequestPopBoxCloseArgs.Create(1));

        // Any other type does nothing past the close request above.
        switch (unionActionType)
        {
            case UnionActionType.CHECK:
                MainEvents mainEvents1 = MainEventsEx.GetMainEvents(God.Context);
                mainEvents1.onRequestPopBoxClose.Trigger(this, RequestPopBoxCloseArgs.Create(1));
                FormationService forService = God.GetService<FormationService>();
                // Fetches the member's team by UnionMemberInfo.ID, not by PlayerID; the reply
                // opens the check view.
                forService.GetColosseoTeamInfo(UnionMemberInfo.ID, GetColosseoTeamInfoCallback);
                break;
            case UnionActionType.SECRET:
                God.ViewManager.OpenView(ViewKeys.CHAT_VIEW, OpenChatEventArgs.Create(ChatChannelType.PERSON, UnionMemberInfo.Name));
                MainEvents mainEvents2 = MainEventsEx.GetMainEvents(God.Context);
                mainEvents2.onRequestPopBoxClose.Trigger(this, RequestPopBoxCloseArgs.Create(1));
                break;
            // Kick, appoint and transfer wait for the confirm box and send the request only from
            // its confirm callback; relieve below is sent at once.
            case UnionActionType.KICK:
                content = string.Format("将要把{0}踢出公会,是否确认?", UnionMemberInfo.Name);
                Action sure = sureKickHandler;
                ConfirmBoxManager.GetInstance().OpenConfirmBox(ConfirmBoxType.DEFAULT_BOX, content, sure);
                break;
            case UnionActionType.APPOINT:
                content = string.Format("将要任命{0}为副会长,是否确认?", UnionMemberInfo.Name);
                sure = sureAppointHandler;
                ConfirmBoxManager.GetInstance().OpenConfirmBox(ConfirmBoxType.DEFAULT_BOX, content, sure);
                break;
            case UnionActionType.RELIEVE:
                UnionService unionService1 = God.GetService<UnionService>();
                unionService1.Relieve(PlayerID);
                break;
            case UnionActionType.TRANSFER:
                content = string.Format("将要转让会长给{0},是否确认?", UnionMemberInfo.Name);
                sure = sureTransferHandler;
                ConfirmBoxManager.GetInstance().OpenConfirmBox(ConfirmBoxType.DEFAULT_BOX, content, sure);
                break;
        }
    }

    /// <summary>
    /// Overwrites the shared UnionMemberInfo with the fetched gender, head, name and level. It
    /// takes the formation from the first entry only when the list is non-empty, so an empty list
    /// leaves the old formation in place. The same object is then passed to the check view.
    /// </summary>
    void GetColosseoTeamInfoCallback(GodResponse response)
    {
        if (response.Succeed)
        {
            dto.TeamInfoDTO dtoInfo = response.GetDTO<TeamInfoDTO>();
            UnionMemberInfo.Gender = (Gender)dtoInfo.gender;
            UnionMemberInfo.Head = dtoInfo.head;
            UnionMemberInfo.Name = dtoInfo.name;
            UnionMemberInfo.Level = dtoInfo.level;
            if (dtoInfo.formations != null && dtoInfo.formations.Count > 0)
            {
                UnionMemberInfo.Formation = DTOHandler.SetFormation(dtoInfo.formations[0]);
            }
            God.ViewManager.OpenView(ViewKeys.UNION_MEMBER_CHECK_VIEW, UnionMemberInfo);
        }
    }

    void sureAppointHandler()
    {
        UnionService unionService = God.GetService<UnionService>();
        unionService.Appoint(PlayerID, 2);
    }

    void sureTransferHandler()
    {
        UnionService unionService = God.GetService<UnionService>();
        unionService.Transfer(PlayerID);
    }

    void sureKickHandler()
    {
        UnionService unionService = God.GetService<UnionService>();
        unionService.Kick(PlayerID);
    }
}
