/*
 * Lists unions from the union ranking and offers search, create and close. OnEnable resets the
 * scroll view and input prompt, wires the buttons and subscribes to ranking changes; a union-rank
 * change redraws from RankingOwner. SetItemList orders items through CompareList. Unions the
 * player applied to come first, then the rest, each group by rank, and each row's ApplyUnionID is
 * set before its RankingItem. Search replaces the list with the single found item and swaps the
 * search button for back. Back re-fetches union data and redraws the full ranking.
 */
using UnityEngine;
using bralania.god.common;
using bralania.core;
using bralania.god.basal;
using bralania.god.ranking;
using System.Collections.Generic;
using bralania.god.server;
using System;
using bralania.god.union;
using bralania.god.player;
using bralania.god.main;

class UnionListPanelController : MonoBehaviour
{
	public GameObject createBtn;
	public GameObject seachBtn;
	public GameObject backBtn;
	public GameObject inputLabel;
	public GameObject listItemGrid;
	public GameObject listItem;
	public GameObject closeBtn;
	public GameObject scrollView;
	
	/// <summary>
	/// Row objects kept between SetItemList calls so GetShowGameObjectList can reuse them.
	/// </summary>
	private List<GameObject> itemList;
	
	void OnEnable()
	{
		if(scrollView != null)
		{
			scrollView.GetComponent<UIScrollView>().ResetPosition();
		}
		
		if(inputLabel != null)
		{
			inputLabel.SetLabelText("请输入公会名称进行搜索", GodColor.WHITE, UILabel.Effect.Shadow);
		}
		
		if(createBtn != null)
		{
			// onClick is assigned, not added to, so enabling the panel again replaces the handler
			// instead of stacking a second one.
			UIEventListener.Get(createBtn).onClick = OnClickCreateBtnHandler;
		}
		
		if(seachBtn != null)
		{
			UIEventListener.Get(seachBtn).onClick = OnClickSeachBtnHandler;
			seachBtn.SetActive(true);
		}
		
		if(backBtn != null)
		{
			UIEventListener.Get(backBtn).onClick = OnClickBackBtnHandler;
			// Back stays hidden until a search result is on screen.
			backBtn.SetActive(false);
		}
		
		
		if(closeBtn != null)
		{
			UIEventListener.Get(closeBtn).onClick  = OnClickCloseBtnHandler;
		}

        // Paired with the removal in OnDisable so the handler only runs while the panel is
        // enabled.
        God.Context.GetRankingEvents().GetOnRankingChange().Add(OnRankingChangeHandler);
	}
	
	void OnDisable()
	{
        God.Context.GetRankingEvents().GetOnRankingChange().Remove(OnRankingChangeHandler);
	}
	
	void OnRankingChangeHandler(EventInfo<RankingEventArgs, object> Info)
	{
		if(Info.Args.RankingType.Equals(GodRankType.UNION_RANK))
		{
			SetItemList(RankingItemList);
		}
	}
	
	public void SetItemList(List<RankingItem> list)
	{
		List<RankingItem> compareList = CompareList(list);
		
		
		// Shows one row per ordered item, reusing earlier row objects, then repositions the grid.
		itemList = listItem.GetShowGameObjectList(compareList.Count,itemList, listItemGrid, false);
		listItemGrid.GetComponent<UIGrid>().Reposition();
		
		for(int i = 0; i < compareList.Count; ++i){
			
			UnionListItemController controller = itemList[i].GetComponent<UnionListItemController>();
			Player player = DomainUtil.Player;
			// Reset first because rows are reused; otherwise a row that last showed an applied
			// union would keep that state.
			controller.ApplyUnionID = 0;
            
			if(player.HasApplyUnion()){
				foreach(long applyUnionID in player.GetApplyUnionIDList()){
					// The first applied ID matching this row's UnionID marks the row as applied.
					long unionID = compareList[i].GetField<long>(RankingFieldType.UnionID);
					if(applyUnionID == unionID){
						controller.ApplyUnionID = applyUnionID;
						break;
					}
				}
			}
			
			// Assigning RankingItem flags the row, and its next Update reads both the item and
			// ApplyUnionID.
			controller.RankingItem = compareList[i];
		}
	}
    
	
	private List<RankingItem> RankingItemList {
		get{
            // Fetches the union-rank items through RankingOwner with a comparer on the Rank field.
            return DomainUtil.RankingOwner.GetRankingItemList( GodRankType.UNION_RANK, new RankingItemComparer<int>(RankingFieldType.Rank, true));
		}
		
	}
	
	private List<RankingItem> CompareList(List<RankingItem> list)
	{
		// Keyed by UnionID; the indexer assignment means a repeated ID keeps the later item
		// without throwing.
		Dictionary<long, RankingItem> map = new Dictionary<long, RankingItem>();
		List<RankingItem> resultList = new List<RankingItem>();
		
		List<RankingItem> haveList = new List<RankingItem>();
		List<RankingItem> notHaveList = new List<RankingItem>();
		
		
		foreach(RankingItem item in list)
		{
            long unionID = item.GetField<long>(RankingFieldType.UnionID);
			map[unionID] = item;
		}
		
		Player player = DomainUtil.Player;
		List<long> applyUnionList = player.GetApplyUnionIDList();
		
		if(player.HasApplyUnion()){
			foreach(long applyUnionID in applyUnionList){
				if(map.ContainsKey(applyUnionID)){
					haveList.Add(map[applyUnionID]);
					// Removing the entry makes a union ID listed twice in the apply list appear
					// once, and leaves map holding only unions not applied to. Applied IDs not in
					// the list are skipped.
					map.Remove(applyUnionID);
				}
			}
			
			foreach(RankingItem item in map.Values){
				notHaveList.Add(item);
			}
		}else{
			// The input list is used as is, so the sort below reorders the caller's list in place.
			notHaveList = list;
		}
		
		// Example: ranks 1, 2 and 3 with an application to rank 3 come out as 3, 1, 2.
		haveList.Sort(CompareByRanking);
		notHaveList.Sort(CompareByRanking);
		
		foreach(RankingItem item in haveList)
		{
			resultList.Add(item);
		}
		
		foreach(RankingItem item in notHaveList)
		{
			resultList.Add(item);
		}
		
		return resultList;
	}
	
	int CompareByRanking(RankingItem a, RankingItem b)
	{
		// Ascending by rank: comparing rank 2 with rank 5 gives -3, so rank 2 sorts first.
		return a.GetField<int>(RankingFieldType.Rank) - b.GetField<int>(RankingFieldType.Rank);
	}
	
	private void OnClickCloseBtnHandler(GameObject obj)
	{
		God.AudioManager.PlayAudio(GodAudioName.COMMON_CLOSEUI);
		// Fires the pop-box close request first, then steps back from this panel through God.AS.
		God.Context.GetMainEvents().onRequestPopBoxClose.Trigger(this, RequestPopBoxCloseArgs.Create( 1));
		
        God.AS.Back(gameObject);
	}
	
	void OnClickBackBtnHandler(GameObject obj){
		God.AudioManager.PlayAudio(GodAudioName.COMMON_CLICK);
		// Hides the back button itself and restores search before refetching the full list.
		obj.SetActive(false);
		seachBtn.SetActive(true);
		
        God.GetService<UnionService>().GetUnion(GetUnionCallback);
	}
	
	private void GetUnionCallback(GodResponse response){
		if(response.Succeed){
			// The full ranking is redrawn only when the union fetch succeeds.
			SetItemList(RankingItemList);
		}
	}
	
	void OnClickSeachBtnHandler(GameObject obj)
	{
		God.AudioManager.PlayAudio(GodAudioName.COMMON_CLICK);
		
		if(inputLabel != null)
		{
			string unionName = inputLabel.GetLabelText();
			
			// An empty name shows a 1.5-second tip instead of sending a request.
			if(unionName != string.Empty){
                God.GetService<UnionService>().GetUnionRankInfo(unionName, GetUnionRankInfoCallback);			
			}else{
				God.Context.GetMainEvents().onRequestTipBoxOpen.Trigger(this, TipBoxArgs.Create("请输入搜索公会名字", 1.5f));
			}
		}
	}
	
	private void GetUnionRankInfoCallback(GodResponse response){
		if(response.Succeed){
			List<RankingItem> list = new List<RankingItem>();
			UnionOwner unionOwner = DomainUtil.UnionOwner;
			// The single search result is read from UnionOwner.SeachRankingItem after the service
			// call succeeds.
			list.Add(unionOwner.SeachRankingItem);
			
			if(scrollView != null)
			{
				scrollView.GetComponent<UIScrollView>().ResetPosition();
			}
			
			// The buttons are swapped only when the search succeeds, so a failed search leaves the
			// current list and buttons as they were.
			seachBtn.SetActive(false);
			backBtn.SetActive(true);
			
			SetItemList(list);
		}
	}
	
	void OnClickCreateBtnHandler(GameObject obj)
	{
		God.AudioManager.PlayAudio(GodAudioName.COMMON_CLICK);
		
        God.ViewManager.OpenView(ViewKeys.UNION_CREATE_VIEW);
	}
	
	
	
	
}
