/*
 * Client-side mail record filled from server data. Title and Content fall back to the MailModel
 * looked up by ContentType when no text of their own is set, through MailModelOwner. Read state is
 * derived from MailStatus. Expiry is judged against the server clock, and rewards come from the
 * Appendix award list.
 */
using System;
using System.Collections.Generic;
using bralania.god.basal;

namespace bralania.god.mail 
{
    class Mail
    {
		private string content;
		private string title;
		
        public long MailID{
            get;
            set;
        }

        public string Title
        {
            get
            {
                // A null or empty title falls back to the model's title. GetModel throws if no
                // model exists for ContentType.
                if(string.IsNullOrEmpty(title))
                {
					return GetModel().Title;
				}
                return title;
            }
            set
            {
                title = value;
            }
        }
		
		public string Content
        {
            get
            {
                if(string.IsNullOrEmpty(content))
                {
                   return GetModel().Content;
                }
                return content;
            }
            set
            {
                content = value;
            }
        }

        public List<object> ParamList
        {
        	get;
        	set;
        }

        public long SendTime{
            get;
            set;
        }

        public TextContentType ContentType{
            get;
            set;
        }

        public bool Readed{
            get
            {
                // Both READED and GAINED count as read.
                return this.MailStatus.Equals(MailStatus.READED) || this.MailStatus.Equals(MailStatus.GAINED);
            }
        }

        public MailStatus MailStatus{
            get;
            set;
        }

        public long ExistTime{
            get;
            set;
        }

        public bool IsOverdue ()
        {
            // The mail expires once server time passes SendTime + ExistTime. Example: with
            // SendTime 1000 and ExistTime 500, it is overdue at server time 1501 but not at 1500.
            return GodClock.GetServerTime() - (ExistTime + SendTime) > 0;
        }

        public bool IsGained
        {
            get;
            set;
        }

        public AwardList Appendix{
            get;
            set;
        }

        public bool HasAward()
        {
            // False once gained. Otherwise true only for a non-empty appendix, and Appendix must
            // be non-null.
            return !IsGained&&Appendix.GetAwardList().Count>0;
        }

        public MailModel GetModel()
        {
            return GetMailModelOwner().GetModel(ContentType);
        }

        private MailModelOwner GetMailModelOwner()
        {
            return God.GetDomain<MailModelOwner>();
        }
    }
}
