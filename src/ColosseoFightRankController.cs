/*
 * Shows the arena ranking list. It subscribes to ranking changes in Start and unsubscribes in
 * OnDestroy, and only COLOSSEO_RANK changes raise IsChange. Update then rebuilds the rows once,
 * ordering items with a comparer on the Rank field, reusing row objects and handing each row its
 * RankingItem.
 */
using System;
using bralania.core;
using bralania.god.basal;
using bralania.god.common;
using bralania.god.ranking;
using UnityEngine;
using System.Collections.Generic;

internal class ColosseoFightRankController : MonoBehaviour
{
	public GameObject ins;
	public GameObject grid;
	
	private List<GameObject> itemList = new List<GameObject> ();
	
	public bool IsChange {
		get;
		private set;
	}
	
	void Start ()
	{
		AddHandler ();
		// IsChange is raised after subscribing, so the first frame draws the list even without a
		// change event.
		IsChange = true;
	}
	
	private void AddHandler ()
	{
		RankingEvents events = RankingEventsEx.GetRankingEvents (God.Context);
		events.GetOnRankingChange ().Add (UpdateHandler);
	}
	
	void OnDestroy ()
	{
		RankingEvents events = RankingEventsEx.GetRankingEvents (God.Context);
		events.GetOnRankingChange ().Remove (UpdateHandler);
	}
	
	private void UpdateHandler (EventInfo<RankingEventArgs, object> info)
	{
		if (info.Args.RankingType.Equals (GodRankType.COLOSSEO_RANK)) {
			IsChange = true;
		}
	}
	
	void Update ()
	{
		if (IsChange) {
			IsChange = false;
			List<RankingItem>  rankingList = DomainUtil.RankingOwner.GetRankingItemList (GodRankType.COLOSSEO_RANK, new RankingItemComparer<int> (RankingFieldType.Rank, true));
			itemList = GodUnityUtil.GetShowGameObjectList (ins, rankingList.Count, itemList, grid, false);
			grid.GetComponent<UIGrid> ().Reposition ();
			for (int i = 0; i< rankingList.Count; i++) {
				itemList [i].GetComponent<ColosseoFightRankPlayerController> ().RankingItem = rankingList [i];
			}
		}
	}
}
