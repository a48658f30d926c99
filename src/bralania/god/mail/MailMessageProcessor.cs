/*
 * Static helpers that turn a Mail into display text. The sender name is the same fixed string for
 * every mail.
 */
using System;

namespace bralania.god.mail
{
    class MailMessageProcessor
    {
        public MailMessageProcessor(){}

        public static string GetTitle(Mail mail)
        {
            return mail.Title;
        }

        public static string GetSendName(Mail mail)
        {
            return "系统";
        }

        public static string GetContent(Mail mail)
        {
            string contents = mail.Content;
            // Replaces each "{i}" placeholder with parameter i, or removes it when that parameter
            // is null. For example, "Got {0} x{1}" with ["gold", 5] becomes "Got gold x5", and a
            // fixed greeting line is then prepended. Replacement is sequential, so a "{1}" inside
            // the text inserted for {0} is also replaced.
            for (int i = 0; i < mail.ParamList.Count; i++)
            {
                if (mail.ParamList[i] == null)
                {
                    contents = contents.Replace("{" + i + "}", string.Empty);
                } else
                {
                    contents = contents.Replace("{" + i + "}", mail.ParamList[i].ToString());
                }
            }
            return "尊敬的玩家:\n" + contents;
        }
    }
}
