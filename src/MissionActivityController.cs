/*
 * Builds the activity lists for missions and opening gifts. MissionActivityController lists the
 * missions of its configured type. Unless a preference hides them, it also lists models with no
 * live mission as already-rewarded rows. Each row is a MissionActivityItemController that shows
 * progress and awards, and either claims the reward or runs the mission's operation.
 * OpenGiftController lists sign-in records ordered by OpenGiftSignComparer. Both list controllers
 * redraw on enable and on their owner-change event, subscribing in OnEnable and unsubscribing in
 * OnDisable.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

using bralania.god.mission;
using bralania.god.common;
using bralania.god.activity;
using bralania.god.basal;
using bralania.god.main;

class MissionActivityController : MonoBehaviour
{
    public GameObject item;
    public GameObject grid;
    public GameObject scrollBar;
    public GameObject scrollView;
    public GameObject titleWord;
    public GameObject timeLabel;

    /// <summary>
    /// missionType selects which missions and models are listed; activityType only picks the title
    /// sprite.
    /// </summary>
    public MissionType missionType;
    public ActivityType activityType;

    private List<GameObject> itemList = new List<GameObject>();

    void OnEnable()
    {
        AddHandler();
        UpdateData();
        scrollBar.GetComponent<UIScrollBar>().value = 0;
    }

	void OnDisable ()
	{
		RemoveHandler ();
	}

	private void AddHandler ()
	{
		MissionEventsEx.GetMissionEvents (God.Context).GetOnMissionOwnerChange ().Add (MissionOwnerHandler);
	}

	private void RemoveHandler ()
	{
		MissionEventsEx.GetMissionEvents (God.Context).GetOnMissionOwnerChange ().Remove (MissionOwnerHandler);
	}

	private void MissionOwnerHandler (bralania.core.EventInfo<EventArgs,object> info)
	{
		UpdateData ();
	}

    private void UpdateData()
    {
        UpdateTime();
        titleWord.GetComponent<UISprite>().spriteName = Enums.GetName(activityType).ToLower();
        List<Mission> missionList = DomainUtil.MissionOwner.GetMissionList(missionType);
		
		List<MissionModel> missionModelList = new List<MissionModel> ();
		
		// When the DELETE_OVERDUE_MISSION_<type> flag is false, models with no matching mission
		// are also listed; when it is true, only live missions appear.
		if (!God.GetPValue ().GetBool ("DELETE_OVERDUE_MISSION_" + Enums.GetName (missionType))) {
			//获取任务model的列表
			List<MissionModel> modelList = God.GetDomain<MissionModelOwner> ().GetModelList (missionType);
			//找出没有对应任务的model
			foreach (MissionModel model in modelList) {
				bool hasMission = false;
				foreach (Mission mission in missionList) {
					// Pairing is by ItemID, checking every mission for each model.
					if (model.ItemID.Equals (mission.ItemID)) {
						hasMission = true;
						break;
					}
				}
				if (!hasMission) {
					missionModelList.Add (model);
				}
			}
		}


        // The two lists are sorted apart, so live missions always come before model-only rows.
        missionList.Sort(new ActivityMissionComparer());
		missionModelList.Sort(new ActivityMissionModelComparer());

        // With 3 missions and 2 leftover models there are 5 rows; rows 3 and 4 take
        // missionModelList[0] and [1].
        int count = missionList.Count + missionModelList.Count;

        itemList = GodUnityUtil.GetShowGameObjectList(item, count, itemList, grid, false);

        for (int i = 0; i < count; i++)
        {
			if(i < missionList.Count)
			{
				itemList[i].GetComponent<MissionActivityItemController>().UpdateData(missionList[i].Model,missionList[i].MissionState,missionList[i].GetFirstCondition());
			}
			else
			{
				// Model-only rows count as REWARDED with no condition, so they show the finish
				// icon and no claim button.
				itemList[i].GetComponent<MissionActivityItemController>().UpdateData(missionModelList[i - missionList.Count],MissionState.REWARDED,null);
			}
        }
        grid.GetComponent<UIGrid>().Reposition();
    }

    private void UpdateTime()
    {
        // Cleared first, so the label stays empty when there is no pack or its close time is
        // Int64.MaxValue.
        timeLabel.GetComponent<UILabel>().text = string.Empty;
        MissionPack missionPack = DomainUtil.MissionOwner.GetMissionPack(missionType);
        if (missionPack != null)
        {
            if (!missionPack.CloseTime.Equals(Int64.MaxValue))
            {
                System.Text.StringBuilder strBuilder = new System.Text.StringBuilder();
                strBuilder.Append("[ffffff]活动时间:[-]");
                strBuilder.Append("[00ff00]");
                strBuilder.Append("[00ff00]");
                strBuilder.Append(GetTimeStr(missionPack.StartTime));
                strBuilder.Append("--");
                strBuilder.Append(GetTimeStr(missionPack.CloseTime));
                timeLabel.GetComponent<UILabel>().text = strBuilder.ToString();
            }
        }
    }

    private string GetTimeStr(Int64 time)
    {
        DateTime datetime = CommonUtil.GetDateTimeFromServer(time);
        System.Text.StringBuilder strBuilder = new System.Text.StringBuilder();
        // Month and day are joined with the Chinese month and day characters, so March 5 gives
        // 3月5日, followed by CommonUtil's time text for the same value.
        return datetime.Month + "月" + datetime.Day + "日" + CommonUtil.GetTimeTextByFormat_3(time);
    }
}
/// <summary>
/// 充值活动单个项的控制类
/// </summary>
class MissionActivityItemController : MonoBehaviour
{
	// 图标存放的位置
	public GameObject icon;
	// grid
	public GameObject grid;
	// 充值达到***
	public GameObject title;
	// 领取奖励按钮
	public GameObject getAwardBtn;

	public GameObject finishIcon;
	
	public GameObject conditionLabel;



	// item列表
	private List<GameObject> itemList = new List<GameObject>();

	// 绑定数据
	public MissionModel MissionModel{get; private set;}

	void Start ()
	{
		AddHandler ();
	}
	
	// 增加事件监听
	private void AddHandler ()
	{
		// Bound once in Start; UpdateData can rebind the row without touching the listener.
		UIEventListener.Get (getAwardBtn).onClick = GetAwardHandler;
	}
	
	// 领取奖励,发送协议
	private void GetAwardHandler (GameObject obj)
	{
		if (MissionModel != null) {
			// No callback is passed; the row changes only when the parent's UpdateData runs again.
			God.GetService<bralania.god.server.MissionService> ().ReceiveMissionReward (MissionModel.ItemID, null);
			God.AudioManager.PlayAudio (bralania.god.main.GodAudioName.COMMON_RECEIVE);
		}
	}


	// 任务前往: 任务面板打开其他界面时先隐藏, 该界面关闭时由 MissionOperationManager 重新显示
	void OnClick ()
	{
		View panel = God.ViewManager.CurrPanel;
		// Acts only when the model has an operation and the current panel's root carries a
		// MissionPanelController. For OPEN_VIEW, the panel's key and the target view key are
		// recorded before the panel is hidden.
		if (MissionModel != null && MissionModel.HasOperation () && panel.ViewRoot.GetComponent<MissionPanelController> () != null) {
			if (MissionModel.GetMissionOperationType ().Equals (MissionOperationType.OPEN_VIEW)) {
				MissionOperationManager.Get ().OpenMissionViewKey = panel.Key;
				MissionOperationManager.Get ().OpenViewKey = MissionModel.OperationParam [0];
				panel.ViewRoot.SetActive (false);
			}
			MissionModel.GetMissionOperationType ().DoOperation (MissionModel.OperationParam);
		}
	}

	// 更新数据
	public void UpdateData(MissionModel model,MissionState state,MissionCondition condition)
	{

		MissionModel = model;
		// REWARDED shows the finish icon and hides the button; FINISHED shows the button enabled;
		// any other state shows it disabled.
		finishIcon.SetActive(state.Equals(MissionState.REWARDED));
		getAwardBtn.SetActive(!state.Equals(MissionState.REWARDED));
		getAwardBtn.GetComponent<UIButton>().isEnabled = state.Equals(MissionState.FINISHED);


		// 任务名称
		GodUnityUtil.SetLabelText (title, MissionModel.Name, UILabel.Effect.Shadow);

		// 设置条件
		SetCondition(condition);

		// 奖励图标
		List<Award> awardList = FilterAward(MissionModel.GetAwardPack().GetAwardList(null));
		itemList = GodUnityUtil.GetShowGameObjectList(icon, awardList.Count,itemList,grid,false);

		for (int i = 0; i < awardList.Count; i ++) {
		
			CommonIconController iconController = itemList[i].GetComponent<CommonIconController>();
			iconController.ShowNum = true;
			iconController.SetListener (true);
			iconController.UpdateData (awardList [i]);
		}
		grid.GetComponent<UIGrid> ().Reposition ();
	}

	private void SetCondition(MissionCondition condition)
	{
		GodUnityUtil.SetLabelText (conditionLabel, string.Empty, UILabel.Effect.Shadow);

		if(condition != null)
		{	
			int currentNum = condition.CurrentNum;
			// Progress is capped at the target, so 15 of 10 reads 10/10.
			if(currentNum > condition.ExpectNum)
				currentNum = condition.ExpectNum;
			
			GodUnityUtil.SetLabelText(conditionLabel,currentNum + "/" + condition.ExpectNum, GodColor.WHITE,UILabel.Effect.Shadow);
		}

		// Visibility comes from the SHOW_CONDITION_<type> preference, which defaults to false, so
		// the text is set even when hidden.
		conditionLabel.SetActive(God.GetPValue().GetBool("SHOW_CONDITION_" + Enums.GetName(MissionModel.GetMissionType()),false));
	}

	/// <summary>
	/// Returns a new list of the awards for which CanShowAward holds, in their original order.
	/// </summary>
	private List<Award> FilterAward(List<Award> awardList)
	{
		List<Award> list = new List<Award> ();
		
		foreach (Award award in awardList) {
			
			if (award.CanShowAward()) {
				
				list.Add (award);
			}
		}
		return list;
	}

}
class OpenGiftController : MonoBehaviour
{
    public GameObject item;
    public GameObject grid;
    public GameObject scrollBar;
    public GameObject scrollView;
    public GameObject titleWord;

    public ActivityType activityType;

    private List<GameObject> itemList;

    void Awake()
    {

        item.SetActive(false);
    }

    void OnEnable()
    {
        AddHandler();
        scrollBar.GetComponent<UIScrollBar>().value = 0;
        UpdateData();
        // Current data is drawn first. The sign record request has no callback, so any later
        // redraw comes from SignOwnerChange.
        God.GetService<bralania.god.server.SignService>().GetSignRecord(1078000000, null);
    }

    void OnDisable()
    {
        RemoveHandler();
    }

    private void AddHandler()
    {
        ActivityEventsEx.GetActivityEvents(God.Context).GetOnOpenGiftOwnerChange().Add(SignOwnerChange);
    }

    private void RemoveHandler()
    {
        ActivityEventsEx.GetActivityEvents(God.Context).GetOnOpenGiftOwnerChange().Remove(SignOwnerChange);
    }

    private void SignOwnerChange(bralania.core.EventInfo<EventArgs, object> info)
    {
        UpdateData();
    }

    private void UpdateData()
    {
        titleWord.GetComponent<UISprite>().spriteName = Enums.GetName(activityType).ToLower();
        List<bralania.god.activity.Sign> list = DomainUtil.OpenGiftOwner.GetSignList();
        list.Sort(new OpenGiftSignComparer());
        itemList = GodUnityUtil.GetShowGameObjectList(item, list.Count, itemList, grid, false);
        for (int i = 0; i < list.Count; i++)
        {
            itemList[i].GetComponent<OpenGiftItemController>().UpdateData(list[i], DomainUtil.OpenGiftOwner.SignNum);
        }
        grid.GetComponent<UIGrid>().Reposition();
        scrollView.GetComponent<UIScrollView>().UpdatePosition();
    }

}
/// <summary>
/// Orders signs as claimable first, then those neither claimable nor rewarded, then rewarded ones,
/// each group by ascending ItemID.
/// </summary>
public class OpenGiftSignComparer : IComparer<bralania.god.activity.Sign>
{
    public int Compare(bralania.god.activity.Sign a, bralania.god.activity.Sign b)
    {
        if (a.CanGetAward && b.CanGetAward)
        {
            return a.ItemID - b.ItemID;
        }
        else if (a.CanGetAward || b.CanGetAward)
        {
            // Exactly one is claimable: a claimable a against an unclaimable b gives 0 - 1 = -1,
            // so a sorts first.
            return Convert.ToInt32(b.CanGetAward) - Convert.ToInt32(a.CanGetAward);
        }
        else
        {
            if (a.Rewarded && b.Rewarded)
            {
                return a.ItemID - b.ItemID;
            }
            else if (a.Rewarded || b.Rewarded)
            {
                // Exactly one is rewarded: a rewarded a against an unrewarded b gives 1 - 0 = 1,
                // so a sorts after b.
                return Convert.ToInt32(a.Rewarded) - Convert.ToInt32(b.Rewarded);
            }
            else
            {
                return a.ItemID - b.ItemID;
            }
        }
    }
}
