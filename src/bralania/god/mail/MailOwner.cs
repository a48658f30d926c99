/*
 * Holds the player's mail. GetMailList builds a new list each call, dropping overdue mail and
 * sorting with MailComparer. The query methods and GetMail all work on that filtered, sorted view,
 * so overdue mail never counts.
 */
using System.Collections.Generic;

namespace bralania.god.mail
{
	class MailOwner 
	{
		private readonly List<Mail> mailList = new List<Mail>();
		
		public void AddMail (Mail mail)
		{
			mailList.Add(mail);
		}
		
		public bool HasUnreadMail ()
		{
			foreach (Mail mail in GetMailList()) {
				if(!mail.Readed)
				{
					return true;
				}
			}
			return false;
		}
		
		
		public bool IsShowTip ()
		{
			// The tip shows for the NewMail flag or for any unread, non-overdue mail.
			return NewMail || HasUnreadMail();
		}
		
		public List<Mail> GetMailList ()
		{
			List<Mail> list = new List<Mail> ();
			foreach (Mail mail in mailList) {
				if(!mail.IsOverdue())
				{
					list.Add(mail);
				}
			}

			list.Sort(new MailComparer());
			return list;
		}
		
		/// <summary>
		/// Returns null when no listed mail has that ID, including mail that has expired.
		/// </summary>
		public Mail GetMail (int mailID)
		{
			foreach (Mail mail in GetMailList()) {
				if(mail.MailID.Equals(mailID))
				{
					return mail;
				}
			}
			
			return null;
		}
		
		public void Clear ()
		{
			mailList.Clear();
		}
		
		public bool NewMail {
			get;
			set;
		}
		
		public bool HasAward ()
		{
			foreach (Mail mail in GetMailList()) {
				if(mail.HasAward())
				{
					return true;
				}
			}
			
			return false;
		}
	}
}
