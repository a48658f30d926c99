/*
 * Orders mail so unread comes before read, and within the same read state the newer SendTime comes
 * first.
 */
using System;
using System.Collections.Generic;
using bralania.god.basal;

namespace bralania.god.mail
{
	class MailComparer : IComparer<Mail>
	{
		public MailComparer ()
		{
		}

		public int Compare (Mail x, Mail y)
		{
			if(x.Readed.Equals(y.Readed))
			{
				if(y.SendTime>x.SendTime)
				{
					return 1;
				}else if(y.SendTime==x.SendTime)
				{
					return 0;
				}else
				{
					return -1;
				}
			}
			// The read states differ here. Example: x unread and y read gives 0 - 1 = -1, so x
			// sorts first.
			return Convert.ToInt32(x.Readed) - Convert.ToInt32(y.Readed);
		}
	}
}
