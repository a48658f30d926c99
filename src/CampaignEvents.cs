/*
 * Groups the campaign UI events as readonly Event fields on the shared instance INS. Publishers
 * call Trigger with a sender and arguments, and any listener registers on the same field objects.
 * The string given to each constructor is the event's name. Events typed with EventArgs carry no
 * payload of their own, and CampaignSOHandler passes null for onChangedCampaignDomain.
 */
using bralania.core;
using System;

public class CampaignEvents
{
	/// <summary>
	/// Raised by CampaignSOHandler after a level's data changes in CampaignOwner.
	/// </summary>
	public readonly Event<EventArgs, object> onChangedCampaignDomain = new Event<EventArgs, object>("ChangedCampaignDomain");

	public readonly Event<EventArgs, object> onChangedCampaignType = new Event<EventArgs, object>("ChangedCampaignType");

	public readonly Event<CampaginPageEventArgs, object> onChangedCampaignPage = new Event<CampaginPageEventArgs, object>("ChangedCampaignPage");

	public readonly Event<EventArgs, object> onOpenCampaignDetailsPanel = new Event<EventArgs, object>("OpenCampaignDetailsPanel");

	public readonly Event<EventArgs, object> onOpenCampaignGodAwardPanel = new Event<EventArgs, object>("OpenCamapignGodAwardPanel");

	public readonly Event<ShortcutOpenCampaignArgs, object> onOpenCampaignByShortcut = new Event<ShortcutOpenCampaignArgs, object>("OpenCampaignByShortcut");

	public readonly Event<EventArgs, object> onResetPageBtnState = new Event<EventArgs, object>("ResetPageBtnState");

	public readonly Event<OpenNewChapterArgs, object> onOpenNewChapter = new Event<OpenNewChapterArgs, object>("OpenNewChapter");

	public readonly Event<LockMapClickArgs, object> onLockMapClick = new Event<LockMapClickArgs, object>("LockMapClick");

	public readonly Event<CampaginPageEventArgs, object> onMovePage = new Event<CampaginPageEventArgs, object>("MovePage");

	public readonly Event<EventArgs, object> onShowMopUpAwardCompeted = new Event<EventArgs, object>("ShowMopUpAwardCompeted");

	public readonly Event<EventArgs, object> onMopUpRefresh = new Event<EventArgs, object>("MopUpRefresh");

	public readonly Event<EventArgs, object> onStopMopUpAwardAnimation = new Event<EventArgs, object>("StopMopUpAwardAnimation");

	/// <summary>
	/// Created once when the type initialises and handed out by CampaignEventsEx.GetCampaignEvents.
	/// </summary>
	public static readonly CampaignEvents INS = new CampaignEvents();
}
