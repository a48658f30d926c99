using System;
using System.Collections.Generic;
using bralania.core;
using bralania.god.basal;
using bralania.god.colosseo;
using bralania.god.common;
using bralania.god.main;
using UnityEngine;

/// <summary>
/// Arena fight records, newest first: the opponent, won or lost, and the rank after the fight.
/// Redrawn on the next Update after IsChange is raised (on open and when new records arrive).
/// </summary>
internal class ColosseoRecordPanelController : MonoBehaviour
{
	public GameObject item;
	public GameObject grid;
	public GameObject closeBtn;

	private List<GameObject> itemList = new List<GameObject> ();

	public bool IsChange {
		get;
		set;
	}

	void OnEnable ()
	{
		UIEventListener.Get (closeBtn).onClick = CloseHandler;
		ColosseoEventsEx.GetOnColosseoRecordChange (ColosseoEventsEx.GetColosseoEvents (God.Context)).Add (RecordChangeHandler);
	}

	void OnDisable ()
	{
		ColosseoEventsEx.GetOnColosseoRecordChange (ColosseoEventsEx.GetColosseoEvents (God.Context)).Remove (RecordChangeHandler);
	}

	private void RecordChangeHandler (EventInfo<EventArgs, object> info)
	{
		IsChange = true;
	}

	private void CloseHandler (GameObject obj)
	{
		God.AudioManager.PlayAudio (GodAudioName.COMMON_CLOSEUI);
		God.ViewManager.CloseView (ViewKeys.COLOSSEO_RECORD_VIEW);
	}

	/// <summary>
	/// Each row has the labels Name, Result, Rank and Time as children.
	/// </summary>
	void Update ()
	{
		if (IsChange) {
			IsChange = false;
			List<ColosseoRecord> recordList = God.GetDomain<ColosseoRecordOwner> ().GetRecordList ();
			itemList = GodUnityUtil.GetShowGameObjectList (item, recordList.Count, itemList, grid, false);
			for (int i = 0; i < recordList.Count; i++) {
				ColosseoRecord record = recordList [i];
				Transform row = itemList [i].transform;
				GodUnityUtil.SetLabelText (row.Find ("Name").gameObject, record.Name, UILabel.Effect.Shadow);
				GodUnityUtil.SetLabelText (row.Find ("Result").gameObject, record.Win ? "胜利" : "失败", record.Win ? GodColor.GREEN : GodColor.RED, UILabel.Effect.Shadow);
				GodUnityUtil.SetLabelText (row.Find ("Rank").gameObject, record.OldRank + "→" + record.Rank, UILabel.Effect.Shadow);
				GodUnityUtil.SetLabelText (row.Find ("Time").gameObject, CommonUtil.GetTimeTextByFormat_3 (record.Time), UILabel.Effect.Shadow);
			}
			grid.GetComponent<UIGrid> ().Reposition ();
		}
	}
}
