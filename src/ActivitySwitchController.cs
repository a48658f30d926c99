/*
 * Lists the activity switches that are currently open, one item per switch. On enable it
 * subscribes to the switch-owner change event, draws the owner's cached list, resets the scroll
 * bar and asks the activity service for fresh data. Each owner change redraws the list.
 */
using System.Collections.Generic;
using bralania.god.activity;
using bralania.god.common;
using UnityEngine;
using bralania.god.server;
using bralania.god.player;

internal class ActivitySwitchController : MonoBehaviour
{
	
	public GameObject item;
	
	public GameObject grid;
	
	public GameObject scrollBar;
	
	public GameObject scrollView;
	
	private List<GameObject> itemList = new List<GameObject> ();
	
	#region Livecycles
	

	private void OnEnable ()
	{
		// Subscribing before the request means a change raised once the reply is applied is still
		// caught.
		AddHandler ();
		UpdateData ();
		scrollBar.GetComponent<UIScrollBar> ().value = 0;
		RequestData ();
	}
	
	private void RequestData ()
	{
		God.GetService<ActivityService> ().GetActivitySwitches ();
	}
	
	private void OnDisable ()
	{
		RemoveHandler ();
	}

	private void AddHandler ()
	{
		God.Context.GetActivityEvents ().GetOnSwitchOwnerChanged ().Add (SwitchOwnerChangeHandler);
	}

	private void RemoveHandler ()
	{
		God.Context.GetActivityEvents ().GetOnSwitchOwnerChanged ().Remove (SwitchOwnerChangeHandler);
	}

	#endregion

	#region EventHandler

	private void SwitchOwnerChangeHandler (bralania.core.EventInfo<object,object> info)
	{
		UpdateData ();
	}

	#endregion
	

	private void UpdateData ()
	{
		List<ActivitySwitch> switchList = DomainUtil.ActivitySwitchOwner.GetOpenSwitchList ();
		// The loop below indexes the returned list from 0 to Count-1, so it relies on it holding
		// at least switchList.Count items built from the item template under grid.
		itemList = GodUnityUtil.GetShowGameObjectList (item,
			switchList.Count,
			itemList,
			grid,
			false);
		for (int i = 0; i < switchList.Count; i++) {
			itemList [i].GetComponent<ActivitySwitchItemController> ().UpdateData (switchList [i]);
		}

		grid.GetComponent<UIGrid> ().Reposition ();
	}
}
