/*
 * A text content model that also carries a Title, used as Mail's fallback title.
 */
using bralania.god.basal;

namespace bralania.god.mail
{
	class MailModel : TextContentModelImpl
	{
		public string Title {
			get;
			set;
		}
	}
}
