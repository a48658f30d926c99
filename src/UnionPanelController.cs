/*
 * Top-level union view that switches between the union list panel and the union info panel.
 * OnEnable hides both until ShowPanel picks one. ShowPanel(true) shows the info panel;
 * ShowPanel(false) shows the list and fills it from the union ranking. A successful union creation
 * switches to the info panel, and the back button closes the view through a fiber.
 */
using UnityEngine;
using System;
using System.Collections;
using bralania.god.main;
using System.Collections.Generic;
using bralania.god.server;
using bralania.god.ranking;
using bralania.core;
using bralania.god.union;

class UnionPanelController : MonoBehaviour {
	
	public GameObject backBtn;
	public GameObject unionListPanel;
	public GameObject unionInfoPanel;

	void OnEnable()
	{
		unionListPanel.SetActive(false);
		unionInfoPanel.SetActive(false);
		
		UIEventListener.Get(backBtn).onClick = OnClickBackBtnHandler;
		
		UnionEvents events = God.Context.GetUnionEvents();
		events.onCreateUnionSucc.Add(OnCreateUnionSuccHandler);
	}
	
	void OnDisable()
	{
		UnionEvents events = God.Context.GetUnionEvents();
		events.onCreateUnionSucc.Remove(OnCreateUnionSuccHandler);
	}
	
	void OnCreateUnionSuccHandler(EventInfo<EventArgs, object> info)
	{
		// Both panels are deactivated before ShowPanel activates the info panel, so an info panel
		// that was already active goes through OnDisable and OnEnable again.
		unionInfoPanel.SetActive(false);
		unionListPanel.SetActive(false);
		ShowPanel(true);
	}
	
	private void OnClickBackBtnHandler(GameObject obj)
	{
		God.RunFiber(ClosePanel());
	}
	
	private IEnumerator ClosePanel()
	{
		// Resets the info tabs to the first tab, waits one frame, then plays the return sound and
		// closes the view.
		unionInfoPanel.GetComponent<UnionInfoPanelController>().ResetTab();
		
		yield return null;
		
		God.AudioManager.PlayAudio(GodAudioName.COMMON_RETURN);
		
		God.ViewManager.CloseView(ViewKeys.UNION_VIEW);
	}
	
	public void ShowPanel(bool isShow)
	{
		unionInfoPanel.SetActive(isShow);
		unionListPanel.SetActive(!isShow);
		
		if(!isShow)
		{
			// The list panel is filled only when it is the one being shown.
			unionListPanel.GetComponent<UnionListPanelController>().SetItemList(RankingItemList);
		}
	}
	
	public List<RankingItem> RankingItemList {  
        get 
		{ 
			return DomainUtil.RankingOwner.GetRankingItemList( GodRankType.UNION_RANK, new RankingItemComparer<int>(RankingFieldType.Rank, true));
		}
    }
}
