using UnityEngine;
using System.Collections.Generic;
using bralania.god.basal;
using bralania.god.campaign;
using bralania.god.common;
using bralania.god.main;

/// <summary>
/// The bar over the chapter maps: the normal and elite types, the chapter pages, the star boxes,
/// the star ranking and the way back. The view's buttons call these methods.
/// </summary>
class CampaignUIController : MonoBehaviour
{
	public void ClickNormalBtnHandler()
	{
		ChangeType(CampaignType.NORMAL);
	}

	public void ClickEliteBtnHandler()
	{
		ChangeType(CampaignType.ELITE);
	}

	/// <summary>
	/// A page button moves like a swipe on the map, and only to a chapter the player has.
	/// </summary>
	public void ClickPrevBtnHandler()
	{
		if (Owner.HasPrevChapter())
			CampaignEventsEx.GetCampaignEvents(God.Context).onMovePage.Trigger(this, CampaginPageEventArgs.Create(0, PageType.PREV));
	}

	public void ClickNextBtnHandler()
	{
		if (Owner.HasNextChapter())
			CampaignEventsEx.GetCampaignEvents(God.Context).onMovePage.Trigger(this, CampaginPageEventArgs.Create(0, PageType.NEXT));
	}

	public void ClickBoxBtnHandler()
	{
		God.ViewManager.OpenView(ViewKeys.CAMPAIGN_BOX_VIEW, null);
	}

	/// <summary>
	/// The ranking view takes the campaign type as an int.
	/// </summary>
	public void ClickRankingBtnHandler()
	{
		God.ViewManager.OpenView(ViewKeys.CAMPAIGN_RANKING_VIEW, (int)Owner.CampaignParam.CurrCampaignType);
	}

	public void ClickCloseBtnHandler()
	{
		God.AudioManager.PlayAudio(GodAudioName.COMMON_CLOSEUI);
		God.ViewManager.CloseView(ViewKeys.CAMPAIGN_VIEW);
	}

	/// <summary>
	/// Goes to the last level of the type's latest chapter, as opening the campaign by type does.
	/// </summary>
	private void ChangeType(CampaignType type)
	{
		int chapter = Owner.GetCurrChapterByType(type);
		List<CampaignLevelInfo> list = Owner.GetCampaignChapter(type, chapter).GetCampaignLevelInfoList();
		Owner.CampaignParam = new CampaignParam(list[list.Count - 1].ItemID, chapter, type);
		CampaignEventsEx.GetCampaignEvents(God.Context).onChangedCampaignType.Trigger(this, null);
	}

	private CampaignOwner Owner
	{
		get { return DomainUtil.CampaignOwner; }
	}
}
