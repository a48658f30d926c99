/*
 * Runs the mail window: a list panel and a read panel. Clicking a list row raises the read-mail
 * event, which ReadMailHandler answers by marking the mail read on the server, showing the read
 * panel and running MailReadController.UpdateMail as a fiber. The reward buttons check the goods
 * upper bound on the awards before asking the server to grant them. When the bound would be
 * exceeded, only a tip is shown. Enabling the window always starts on the list panel and requests
 * a fresh mail list, and disabling it hides the read panel. Panel moves are HOTween tweens of
 * localPosition along x.
 */
using UnityEngine;
using System.Collections.Generic;
using Holoville.HOTween;
using bralania.god.main;

class MailController : MonoBehaviour
{
	public GameObject mailPanel;
	public GameObject mailReadPanel;

	public GameObject mailPanelCloseBtn;
	public GameObject mailReadPanelCloseBtn;
	public GameObject mailReadPanelConfirmCloseBtn;
	public GameObject getRewardBtn;
	public GameObject	oneKeyBtn;
	public GameObject clickBg;
	
	/// <summary>
	/// Overwritten in Start from the MAIL_OPEN_TWEEN_TIME setting, which falls back to 0 when the
	/// setting is absent.
	/// </summary>
	private float timeGap = 1f;
	void Start ()
	{
		timeGap = God.GetPValue ().GetFloat ("MAIL_OPEN_TWEEN_TIME",0);
		AddHandler ();
	}
	
	void AddHandler ()
	{
		// The dedicated close button, the confirm button and the background click (next lines) all
		// call CloseMailReadPanel, which returns to the list.
		UIEventListener.Get (mailPanelCloseBtn).onClick = CloseMailPanel;
		UIEventListener.Get (mailReadPanelCloseBtn).onClick = CloseMailReadPanel;
		UIEventListener.Get(mailReadPanelConfirmCloseBtn).onClick = CloseMailReadPanel;
		UIEventListener.Get(getRewardBtn).onClick = GetMailReward;
		UIEventListener.Get(oneKeyBtn).onClick = GetAllMailReward;
		UIEventListener.Get (clickBg).onClick = CloseMailReadPanel;
		MailEventsEx.GetOnReadMail (MailEventsEx.GetMailEvents (God.Context)).Add (ReadMailHandler);
	}
	
	void OnEnable ()
	{
		mailPanel.SetActive(true);
		mailReadPanel.SetActive(false);
		// The list panel is driven by MailPanelController, which redraws when the mail owner
		// changes.
		God.GetService<bralania.god.server.MailService>().GetMailList();
	}
	
	void ReadMailHandler (bralania.core.EventInfo<MailEventArgs,object> info)
	{
		// The read request goes to the server only for mail that is not yet READED or GAINED. The
		// panel opens either way.
		if(!info.Args.Mail.Readed)
		{
			God.GetService<bralania.god.server.MailService>().ReadMail(info.Args.Mail.MailID);
		}
		mailReadPanel.SetActive(true);

		// UpdateMail yields between steps, so it runs as a fiber rather than as a plain call.
		God.RunFiber(mailReadPanel.GetComponent<MailReadController>().UpdateMail(info.Args.Mail),0);
	}

	void ChangePositionAndCheckOpen ()
	{
		if(mailPanel.activeSelf && mailReadPanel.activeSelf)
		{
			// Example: a width of 400 moves the list panel to x = -210 and the read panel to x =
			// 210, so the two sit side by side with a 20-unit gap. Widths are divided as integers.
			LayoutGameObject (mailPanel, -mailPanel.GetComponent<UIWidget>().width/2-10, 0.2f);
			LayoutGameObject (mailReadPanel, mailReadPanel.GetComponent<UIWidget>().width/2+10, 0.2f);
		}else if(mailPanel.activeSelf || mailReadPanel.activeSelf)
		{
			ResetPosition(timeGap);
		}else
		{
			God.ViewManager.CloseView(ViewKeys.MAIL_VIEW);
		}
	}

	void CloseMailPanel (GameObject obj)
	{
		God.AudioManager.PlayAudio (GodAudioName.COMMON_CLOSEUI, false);
		God.ViewManager.CloseView (ViewKeys.MAIL_VIEW);
		mailPanel.SetActive (false);
		mailReadPanel.SetActive (false);
	}

	void CloseMailReadPanel (GameObject obj)
	{
		God.AudioManager.PlayAudio (GodAudioName.COMMON_CLOSEUI, false);
		mailReadPanel.SetActive (false);
		mailPanel.SetActive (true);
	}
	
	void GetMailReward (GameObject obj)
	{
		God.AudioManager.PlayAudio (GodAudioName.COMMON_RECEIVE, false);
		// The mail is read back from the read panel's controller, so this works only while a mail
		// has been shown there.
		if(bralania.god.common.CommonUtil.CheckGoodsUpperBound(mailReadPanel.GetComponent<MailReadController>().Mail.Appendix.GetAwardList()))
		{
			bralania.god.common.GodUnityUtil.ShowGoodsUpperBoundTip(mailReadPanel.GetComponent<MailReadController>().Mail.Appendix.GetAwardList());
		}else
		{
			// The read panel is closed right after the request is sent, without waiting for the
			// reply. Its controller still holds the mail, and GainRewardHandler reads it later.
			God.GetService<bralania.god.server.MailService>().GainAppendix(mailReadPanel.GetComponent<MailReadController>().Mail.MailID,GainRewardHandler);
			CloseMailReadPanel(obj);
		}
	}
	
	void GainRewardHandler (bralania.god.basal.GodResponse response)
	{
		if(response.Succeed)
		{
			// The reward popup is built from the locally held appendix, not from the server
			// response. It is shown only on success.
			MissionUtil.ShowGoodsReward(new bralania.god.basal.AwardPack(mailReadPanel.GetComponent<MailReadController>().Mail.Appendix.GetAwardList()));
		}
	}
	
	void GetAllMailReward (GameObject obj)
	{
		// Runs only when some listed mail is unread. The awards from every non-overdue mail are
		// then gathered into one list for the upper-bound check.
		if(DomainUtil.MailOwner.HasUnreadMail())
		{
			List<bralania.god.basal.Award> list = new List<bralania.god.basal.Award>();
			foreach(bralania.god.mail.Mail mail in DomainUtil.MailOwner.GetMailList())
			{
				foreach(bralania.god.basal.Award award in mail.Appendix.GetAwardList())
				{
					list.Add(award);
				}
			}
			if(bralania.god.common.CommonUtil.CheckGoodsUpperBound(list))
			{
				bralania.god.common.GodUnityUtil.ShowGoodsUpperBoundTip(list);
			}else
			{
				God.GetService<bralania.god.server.MailService>().GainAllAppendix();
			}
		}
	}

	void OnDisable ()
	{
		mailReadPanel.SetActive (false);
	}

	void ResetPosition (float time)
	{
		LayoutGameObject(mailPanel,0,time);
		LayoutGameObject(mailReadPanel,0,time);

	}

	/// <summary>
	/// Tweens only x. The y value is kept from the current position and z becomes 0. A null object
	/// is skipped. AutoKill frees the tween when it finishes.
	/// </summary>
	void LayoutGameObject (GameObject obj, int x, float time = 0.2f)
	{
		if (obj != null) {
			Transform target = obj.transform;
			TweenParms parms = new TweenParms (); 
			Vector3 yy=new Vector3(x,obj.transform.localPosition.y);
			parms.	Ease (EaseType.Linear);
			parms.Prop("localPosition", yy);
            parms.AutoKill(true);
			HOTween.To (target, time,parms); 
		}
	}
}
