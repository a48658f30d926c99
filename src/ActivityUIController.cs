/*
 * Builds the activity menu once and keeps each button's visibility in step with game events. In
 * Start, one button is cloned from a template for each entry in typeList and placed in the
 * horizontal or vertical grid. Each button is also stored in btnMap under its menu type. Activity,
 * mission and switch events only raise the isChanged flag, and Update applies that flag at most
 * once per frame by re-checking every button's visibility and relaying out both grids. Each time
 * the object is enabled it asks the server for activity switches, and a successful reply refreshes
 * the two time-limited entries.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using bralania.god.manor;

	class ActivityUIController : MonoBehaviour
	{
		public GameObject copyBtn;
		public UIGrid VGrid;
		public UIGrid HGrid;

		private bool isChanged;


	/// <summary>
	/// Order matters: buttons are cloned and added to their grids in this sequence, which sets
	/// their order within each grid.
	/// </summary>
	private List<ManorMenuType>typeList=new List<ManorMenuType>()
	{
		ManorMenuType.ACTIVITY,
		ManorMenuType.CHARGE,
		ManorMenuType.RANK,
		ManorMenuType.FIRST_CHARGE,
		ManorMenuType.OS_ACCUMULATE_PAY_PLAN,
		ManorMenuType.FUND,
		ManorMenuType.LOGIN,
		ManorMenuType.UNION_FEAST,
		ManorMenuType.UNION_WAR,
		ManorMenuType.TIME_LIMIT_RANK,
		ManorMenuType.OS_PREFERENTIAL_PAY_PLAN,
	};

	/// <summary>
	/// Filled in Start with one entry per typeList item. RefreshLimitActivity and Update both rely
	/// on it holding every type they look up.
	/// </summary>
	private Dictionary<ManorMenuType,GameObject>btnMap=new Dictionary<ManorMenuType, GameObject>();

		void Start ()
		{
		for(int i=0;i<typeList.Count;i++)
		{
			ManorMenuType type=typeList[i];
			GameObject item=GameObject.Instantiate(copyBtn);
			item.GetComponent<ManorMenuController>().UpdateData(type);
			Transform tr=item.transform;
			tr.localPosition=Vector3.zero;
			tr.localScale=Vector3.one;
			// Each type goes to exactly one grid, chosen by ManorMenuTypes.IsHorizontal.
			if(ManorMenuTypes.IsHorizontal(type))
			{
				HGrid.AddChild(tr);
			}else {
				VGrid.AddChild(tr);
			}

			// Hidden buttons stay in btnMap so later refreshes can show them again.
			item.SetActive(ManorMenuTypes.IsShow(type));
			btnMap[type]=item;
		}
			// Repositioned only after all children are added, so each grid lays out once.
			HGrid.Reposition ();
			VGrid.Reposition ();

			PlayerEventsEX.GetPlayerEvents (God.Context).onUpdateActivity.Add (UpdateActivityHandler);

		MissionEventsEx.GetOnMissionOwnerChange (MissionEventsEx.GetMissionEvents (God.Context)).Add (OnMissionOwnerChange);

		ActivityEventsEx.GetOnSwitchOwnerChanged (ActivityEventsEx.GetActivityEvents (God.Context)).Add (SwitchOwnerChangeHandler);
		}

		void SwitchOwnerChangeHandler (bralania.core.EventInfo<object,object> info)
		{
			isChanged = true;
		}

		void OnEnable(){

			God.GetService<bralania.god.server.ActivityService> ().GetActivitySwitches (GetActivitySwitchesHandler);
		}

		void GetActivitySwitchesHandler(bralania.god.basal.GodResponse response){
			if (response.Succeed) {
			
				RefreshLimitActivity(ManorMenuType.OS_PREFERENTIAL_PAY_PLAN);
				RefreshLimitActivity(ManorMenuType.TIME_LIMIT_RANK);
			}

		}

		void RefreshLimitActivity (ManorMenuType type)
		{
			// Throws if the type was never added to btnMap, so it is only called with types that
			// are in typeList.
			btnMap[type].SetActive (ManorMenuTypes.IsShow (type));
			btnMap [type].GetComponent<ManorMenuController> ().UpdateData (type);
		}

		void OnMissionOwnerChange (bralania.core.EventInfo<EventArgs,object> info)
		{
			// Refreshes the menu only when the player no longer has a mission of the
			// OS_ACCUMULATE_PAY_PLAN type. A change that still leaves such a mission does not set
			// the flag.
			if(!DomainUtil.MissionOwner.HasMissionOfType(bralania.god.mission.MissionType.OS_ACCUMULATE_PAY_PLAN))
			{
				isChanged =true;
			}
		}
		
		void UpdateActivityHandler (bralania.core.EventInfo<object,object> info)
		{
			isChanged = true;
		}
		
		void Update ()
		{
			if(isChanged)
			{
				// Cleared before the refresh, so events raised during this frame's work are picked
				// up on the next frame.
				isChanged = false;
			foreach(ManorMenuType type in btnMap.Keys)
				{
				GameObject obj=btnMap[type];
				obj.SetActive(ManorMenuTypes.IsShow(type));
				}
				HGrid.Reposition ();
				VGrid.Reposition ();
			}
		}
	}
