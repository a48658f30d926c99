/*
 * Shows the campaign star ranking for the normal or the elite campaign, chosen by CampaignType,
 * which is set from outside. While enabled, the panel listens for ranking changes. On any campaign
 * star ranking update it rebuilds the rows, the player's own rank and the total star count; it
 * does not request data itself.
 */
using UnityEngine;
using System.Collections.Generic;

using bralania.god.campaign;
using bralania.god.common;
using bralania.god.basal;
using bralania.god.main;
using bralania.core;
using bralania.god.ranking;

/// <summary>
/// 关卡排行榜面板控制器
/// </summary>
class CampaignRankingPanelController : MonoBehaviour
{
	public GameObject closeBtn;
	
	public GameObject rankingNum;
	
	public GameObject starNum;
	
	public GameObject grid;
	
	public GameObject item;
	
	public GameObject scorllBar;
	
	private List<GameObject> itemList;
	
	private UIGrid itemGrid;

	public CampaignType CampaignType {
		get;
		set;
	}
	
	private void Start()
	{	
		itemGrid = grid.GetComponent<UIGrid>();
	}
	
	private void OnEnable()
	{		
		// Resets the scroll position to the top each time the panel is shown.
		scorllBar.GetComponent<UIScrollBar>().value = 0;	
				
		UIEventListener.Get(closeBtn).onClick = ClickCloseBtnHandler;
		
		// Subscribed here and removed in OnDisable, so the handler runs only while the panel is
		// visible.
		RankingEventsEx.GetOnRankingChange(RankingEventsEx.GetRankingEvents(God.Context)).Add(OnRankingChangeHandler);
	}

	private void OnDisable()
	{
		RankingEventsEx.GetOnRankingChange(RankingEventsEx.GetRankingEvents(God.Context)).Remove(OnRankingChangeHandler);
	}

	private void OnRankingChangeHandler(bralania.core.EventInfo<RankingEventArgs, object> Info)
	{
		GodRankType rankType = Info.Args.RankingType;
		// Either star ranking type triggers a refresh, and the shown data always follows
		// CampaignType.
		if (rankType.Equals(GodRankType.CAMPAIGN_STAR_NORMAL_RANK) || rankType.Equals(GodRankType.CAMPAIGN_STAR_ELITE_RANK))
		{	
			// Creates or reuses one row per ranking entry; each row fills itself in its own next
			// Update.
			itemList = GodUnityUtil.GetShowGameObjectList(item, RankingItemList.Count, itemList, grid, false);
			
			itemGrid.Reposition();
			
			for (int i = 0; i < RankingItemList.Count; i++)
			{
				itemList[i].GetComponent<CampaignRankingItemController>().RankingItem = RankingItemList[i];
			}

			// Own rank for the ranking matching CampaignType; null means the player is not ranked,
			// and a dash is shown.
			RankingItem tempRankingItem = DomainUtil.RankingOwner.GetRanking(CampaignType.Equals(CampaignType.NORMAL) ? GodRankType.CAMPAIGN_STAR_NORMAL_RANK : GodRankType.CAMPAIGN_STAR_ELITE_RANK).OwnRank;

			if (tempRankingItem != null)
			{					
				GodUnityUtil.SetLabelText(rankingNum, 
				                          tempRankingItem.GetFieldStr<int>(RankingFieldType.Rank),
				                          GodColor.YELLOW, 
				                          UILabel.Effect.Shadow);
			}
			else
			{
				GodUnityUtil.SetLabelText(rankingNum, "—", GodColor.YELLOW, UILabel.Effect.Shadow);
			}

			// Total stars the player has earned in the selected campaign type.
			GodUnityUtil.SetLabelText(starNum, 
			                          DomainUtil.CampaignOwner.GetCurPassTotalStarNum(CampaignType).ToString(),
			                          GodColor.YELLOW, 
			                          UILabel.Effect.Shadow);
		}
	}
	
	/// <summary>
	/// 关卡星数排行榜
	/// </summary>
	/// <value>关卡星数排行榜</value>
	public List<RankingItem> RankingItemList
	{
		get
		{
			// Queried from the ranking owner on every access, with a comparer on the rank field.
			if (CampaignType.Equals(CampaignType.NORMAL))
			{
				return DomainUtil.RankingOwner.GetRankingItemList(GodRankType.CAMPAIGN_STAR_NORMAL_RANK, new RankingItemComparer<int>(RankingFieldType.Rank, true));
			}
			else
			{
				return DomainUtil.RankingOwner.GetRankingItemList(GodRankType.CAMPAIGN_STAR_ELITE_RANK, new RankingItemComparer<int>(RankingFieldType.Rank, true));
			}
			
		}
	}
	
	/// <summary>
	/// Clicks the close button handler.
	/// </summary>
	/// <param name="obj">Object.</param>
	private void ClickCloseBtnHandler(GameObject obj)
	{
		God.AudioManager.PlayAudio(GodAudioName.COMMON_CLOSEUI);

		// Closing goes through the view manager with the ranking view key rather than deactivating
		// this object directly.
		God.ViewManager.CloseView(ViewKeys.CAMPAIGN_RANKING_VIEW);
	}
}
