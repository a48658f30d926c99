/*
 * Shows one mail row in the list. Assigning Mail redraws the read or unread backgrounds and icons
 * and the title, sender and time labels. Clicking the row triggers the read-mail event with the
 * row as sender and its mail as argument, which MailController handles.
 */
using UnityEngine;
using bralania.god.mail;
using bralania.god.common;
using bralania.god.main;

class MailMessageController : MonoBehaviour
{
	public GameObject  unreadBg;
	public GameObject  readBg;
	public GameObject	unreadIcon;
	public GameObject	readIcon;
	public GameObject	title;
	public GameObject	name;
	public GameObject	time;

	private Mail mail;
	
	void Start ()
	{
		AddHandler ();
	}
	
	void AddHandler ()
	{
		UIEventListener.Get (gameObject).onClick = ReadMessage;
	}

	void ReadMessage (GameObject obj)
	{
		God.AudioManager.PlayAudio (GodAudioName.COMMON_CLICK, false);
		// Passes the row's current mail. Rows are filled by MailPanelController before they can be
		// clicked.
		MailEventsEx.GetOnReadMail (MailEventsEx.GetMailEvents (God.Context)).Trigger (this, MailEventArgs.Create (Mail));
	}
	
	public Mail Mail
	{
		set
		{
			// The setter redraws at once, so the assigned mail must not be null.
			mail = value;
			UpdateMail();
		}
		get
		{
			return mail;
		}
	}
	
	void UpdateMail ()
	{
		// The unread and read visuals are exclusive pairs, both taken from Mail.Readed.
		unreadBg.SetActive(!Mail.Readed);
		unreadIcon.SetActive(!Mail.Readed);
		readBg.SetActive(Mail.Readed);
		readIcon.SetActive(Mail.Readed);
		GodUnityUtil.SetLabelText (title, bralania.god.mail.MailMessageProcessor.GetTitle(Mail),UILabel.Effect.Shadow);
		GodUnityUtil.SetLabelText (name, bralania.god.mail.MailMessageProcessor.GetSendName(Mail),UILabel.Effect.Shadow);
		GodUnityUtil.SetLabelText (time, CommonUtil.GetTimeTextByFormat_4(Mail.SendTime),UILabel.Effect.Shadow);
	}
}
