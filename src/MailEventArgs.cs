/*
 * Wraps one Mail as event arguments, and instances are built only through Create.
 */
using bralania.god.mail;

class MailEventArgs
{
    private MailEventArgs(Mail mail)
    {
        Mail = mail;
    }

    public static MailEventArgs Create(Mail mail)
    {
        return new MailEventArgs(mail);
    }

    public Mail Mail { get; private set; }
}
