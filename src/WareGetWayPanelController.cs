/*
 * Shows the acquisition-way panel for one ware. Setting WareInfo flags a redraw, and the next
 * Update fills the ware icon and name. It then sizes a reused list of row objects to the model's
 * get-way count and hands each row its GetWay. The back button raises onClosedGetWay, the same
 * event a row raises after a successful composite.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using bralania.god.basal;
using bralania.god.common;
using bralania.god.main;
using bralania.god.ware;

class WareGetWayPanelController : MonoBehaviour 
{
	public GameObject nameLabel;
	public GameObject backBtn;
	public GameObject wayItem;
	public GameObject getWayGrid;
	public GameObject wareIcon;
	
	private bool isChanged;
	private List<GameObject> itemList;
	private WareInfo wareInfo;
	private WareIconController wareIconController;
	private UIGrid getWayUIGrid;
	void Start ()
	{	
		AddHandler();
		wareIconController = wareIcon.GetComponent<WareIconController>();
		getWayUIGrid = getWayGrid.GetComponent<UIGrid>();
	}
	
	private void AddHandler()
	{
		UIEventListener.Get(backBtn).onClick = OnClickBackBtnHandler;
	}
	
	private void OnClickBackBtnHandler(GameObject obj)
	{
		God.AudioManager.PlayAudio(GodAudioName.COMMON_CLICK, false);
		God.Context.GetWareEvents().onClosedGetWay.Trigger(this, null);
	}
	
	void Update () 
	{
		if(isChanged)
		{
			isChanged = false;
			wareIconController.WareInfo = WareInfo;
			GodUnityUtil.SetLabelText(nameLabel, WareInfo.GetWareModel().Name, UILabel.Effect.Shadow);
			// The existing itemList is passed back in and the returned list is the set to show for
			// this count. The grid is repositioned after the rows exist, and row i is paired with
			// get-way i.
			itemList = GodUnityUtil.GetShowGameObjectList(wayItem, WareInfo.GetWareModel().GetWareGetWayList().Count, itemList, getWayGrid, false);
			getWayUIGrid.Reposition();
			for(int i = 0; i < WareInfo.GetWareModel().GetWareGetWayList().Count; i++)
			{
				// Assigning GetWay makes each row redraw itself on its own next Update.
				itemList[i].GetComponent<WareGetWayItemController>().GetWay = WareInfo.GetWareModel().GetWareGetWayList()[i];
			}
		}
	}
	
	public WareInfo WareInfo
	{
		set
		{
			this.wareInfo = value;
			isChanged = true;
		}
		get
		{
			return this.wareInfo;
		}
	}
}
