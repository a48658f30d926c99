/*
 * Holds the argument types carried by campaign events. Each one sets its values in the
 * constructor, has a private setter and offers a static Create that just calls the constructor.
 */
using bralania.god.basal;
using bralania.god.campaign;
using System;

/// <summary>
/// Wraps the level model to open. The getters below read its campaign type, chapter and ItemID.
/// </summary>
public class ShortcutOpenCampaignArgs : EventArgs
{
	public CampaignLevelsModel Model
	{
		get;
		private set;
	}

	public ShortcutOpenCampaignArgs(CampaignLevelsModel model)
	{
		Model = model;
	}

	public static ShortcutOpenCampaignArgs Create(CampaignLevelsModel model)
	{
		return new ShortcutOpenCampaignArgs(model);
	}

	public CampaignType GetCampaginType()
	{
		return Model.GetCampaignType();
	}

	public int GetChapter()
	{
		return Model.Chapter;
	}

	public int GetItemID()
	{
		return Model.ItemID;
	}
}
public class OpenNewChapterArgs : EventArgs
{
	public int CurrChapter
	{
		get;
		private set;
	}

	public OpenNewChapterArgs(int chapter)
	{
		CurrChapter = chapter;
	}

	public static OpenNewChapterArgs Create(int chapter)
	{
		return new OpenNewChapterArgs(chapter);
	}
}
public class LockMapClickArgs: EventArgs
{
	public bool IsLock
	{
		get;
		private set;
	}

	public LockMapClickArgs(bool isLock)
	{
		IsLock = isLock;
	}

	public static LockMapClickArgs Create(bool isLock)
	{
		return new LockMapClickArgs(isLock);
	}
}
/// <summary>
/// Carries a page number together with its PageType, and is used for both the page-change and
/// move-page events.
/// </summary>
public class CampaginPageEventArgs : EventArgs
{
	public PageType Type
	{
		get;
		private set;
	}

	public int Page
	{
		get;
		private set;
	}
	public CampaginPageEventArgs(int page, PageType type)
	{
		Page = page;
		Type = type;
	}

	public static CampaginPageEventArgs Create(int page, PageType type)
	{
		return new CampaginPageEventArgs(page, type);
	}
}
