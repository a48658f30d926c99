/*
 * Redraws the mail list on demand. While enabled it listens for mail owner changes and sets
 * IsChange. Update then rebuilds the rows at most once per frame from MailOwner.GetMailList, which
 * is sorted and excludes overdue mail. Enabling the panel always forces a redraw, resets the
 * scroll and plays a sound if any mail is unread.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using bralania.god.mail;
using bralania.god.common;
using bralania.god.main;

class MailPanelController : MonoBehaviour
{
	public GameObject grid;
	public GameObject mailItem;
	public GameObject scrollView;
	public GameObject oneKeyBtn;

	private List<GameObject> itemList = new List<GameObject> ();

	void OnEnable ()
	{
		// The handler is added here and removed in OnDisable, so changes arriving while hidden are
		// not tracked. The IsChange set on the next line covers them.
		AddHandler ();
		scrollView.GetComponent<UIScrollView>().ResetPosition();
		IsChange = true;
		if(GetMailOwner().HasUnreadMail())
		{
			God.AudioManager.PlayAudio(GodAudioName.MAIL_RECEIVE);
		}
	}
	
	void OnDisable ()
	{
		RemoveHandler ();
	}
	
	void AddHandler ()
	{
		MailEventsEx.GetOnMailOwnerChange (MailEventsEx.GetMailEvents (God.Context)).Add (UpdateHandler);
	}
	
	void RemoveHandler ()
	{
		MailEventsEx.GetOnMailOwnerChange (MailEventsEx.GetMailEvents (God.Context)).Remove (UpdateHandler);
	}
	
	void UpdateHandler (bralania.core.EventInfo<EventArgs,object> info)
	{
		IsChange = true;
	}

	public bool IsChange {
		get;
		private set;
	}

	void Update ()
	{
		if(IsChange)
		{
			IsChange = false;
			List<bralania.god.mail.Mail> list = GetMailOwner().GetMailList();

			// The returned list is indexed up to list.Count below, so it must hold at least that
			// many rows.
			itemList = GodUnityUtil.GetShowGameObjectList(mailItem,list.Count,itemList,grid,false);
			grid.GetComponent<UIGrid>().Reposition();
			for(int i=0;i<list.Count;i++)
			{
				itemList[i].GetComponent<MailMessageController>().Mail = list[i];
			}
			// When the mail fits in one page (count at most MAIL_PAGE_SIZE, which defaults to 0),
			// the scroll resets to the top. Otherwise UpdatePosition is used instead of a reset.
			if (list.Count <= God.GetPValue ().GetInt ("MAIL_PAGE_SIZE",0)) {
				scrollView.GetComponent<UIScrollView>().ResetPosition();
			} else {
				scrollView.GetComponent<UIScrollView>().UpdatePosition();
			}
			// The one-key reward button is shown only when some listed mail has an ungained,
			// non-empty appendix.
			oneKeyBtn.SetActive(DomainUtil.MailOwner.HasAward());
		}
	}
	
	MailOwner GetMailOwner ()
	{
		return God.GetDomain<MailOwner> ();
	}
}
