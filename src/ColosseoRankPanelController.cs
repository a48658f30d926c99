using System;
using System.Collections.Generic;
using bralania.core;
using bralania.god.basal;
using bralania.god.colosseo;
using bralania.god.common;
using bralania.god.main;
using bralania.god.server;
using UnityEngine;

/// <summary>
/// Lucky ranks of the arena: the current period's and the last one's, each row with its rank,
/// player and award. The rows are redrawn when the lucky rank reply has been stored.
/// </summary>
internal class ColosseoRankPanelController : MonoBehaviour
{
	public GameObject nowItem;
	public GameObject nowGrid;
	public GameObject lastItem;
	public GameObject lastGrid;
	public GameObject closeBtn;

	private List<GameObject> nowItemList = new List<GameObject> ();
	private List<GameObject> lastItemList = new List<GameObject> ();

	public bool IsChange {
		get;
		private set;
	}

	void OnEnable ()
	{
		UIEventListener.Get (closeBtn).onClick = CloseHandler;
		ColosseoEventsEx.GetOnColosseoRankPanelChange (ColosseoEventsEx.GetColosseoEvents (God.Context)).Add (RankPanelChangeHandler);
	}

	void OnDisable ()
	{
		ColosseoEventsEx.GetOnColosseoRankPanelChange (ColosseoEventsEx.GetColosseoEvents (God.Context)).Remove (RankPanelChangeHandler);
	}

	/// <summary>
	/// Asks the server for the lucky ranks; the rows follow the reply.
	/// </summary>
	public void GetRankInfo ()
	{
		God.GetService<ColosseoService> ().GetLuckyRank (null);
	}

	private void RankPanelChangeHandler (EventInfo<EventArgs, object> info)
	{
		IsChange = true;
	}

	private void CloseHandler (GameObject obj)
	{
		God.AudioManager.PlayAudio (GodAudioName.COMMON_CLOSEUI);
		God.ViewManager.CloseView (ViewKeys.COLOSSEO_RANK_VIEW);
	}

	void Update ()
	{
		if (IsChange) {
			IsChange = false;
			ColosseoRankInfo rankInfo = God.GetDomain<ColosseoRankInfo> ();
			nowItemList = ShowPlayers (rankInfo.GetNowLuckyPlayerList (), nowItem, nowItemList, nowGrid);
			lastItemList = ShowPlayers (rankInfo.GetLastLuckyPlayerList (), lastItem, lastItemList, lastGrid);
		}
	}

	/// <summary>
	/// Each row has the labels Rank and Name and the award list AwardList as children.
	/// </summary>
	private List<GameObject> ShowPlayers (List<ColosseoRankPlayer> playerList, GameObject item, List<GameObject> itemList, GameObject grid)
	{
		itemList = GodUnityUtil.GetShowGameObjectList (item, playerList.Count, itemList, grid, false);
		for (int i = 0; i < playerList.Count; i++) {
			Transform row = itemList [i].transform;
			GodUnityUtil.SetLabelText (row.Find ("Rank").gameObject, playerList [i].Rank.ToString (), UILabel.Effect.Shadow);
			GodUnityUtil.SetLabelText (row.Find ("Name").gameObject, playerList [i].Name, UILabel.Effect.Shadow);
			row.Find ("AwardList").GetComponent<AwardItemListController> ().AwardPack = new AwardPack (playerList [i].AwardList.GetAwardList ());
		}
		grid.GetComponent<UIGrid> ().Reposition ();
		return itemList;
	}
}
