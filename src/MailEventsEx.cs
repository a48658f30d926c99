/*
 * Exposes three process-wide mail events through extension methods. GetMailEvents turns an
 * AppContext into the MailEvents singleton, and each getter returns a static event without using
 * the instance.
 */
using System;
using bralania.core;

static class MailEventsEx
{
    /// <summary>
    /// These are static fields, so every subscriber and every trigger share one event per name.
    /// </summary>
    private static Event<EventArgs, object> OnMailOwnerChange = new Event<EventArgs, object>("MailOwnerChange");

    private static Event<EventArgs, object> OnNewMail = new Event<EventArgs, object>("NewMail");

    private static Event<MailEventArgs, object> OnReadMail = new Event<MailEventArgs, object>("ReadMail");

    public static MailEvents GetMailEvents(this AppContext context)
    {
        return MailEvents.INS;
    }

    public static Event<EventArgs, object> GetOnMailOwnerChange(this MailEvents self)
    {
        return OnMailOwnerChange;
    }

    public static Event<EventArgs, object> GetOnNewMail(this MailEvents self)
    {
        return OnNewMail;
    }

    public static Event<MailEventArgs, object> GetOnReadMail(this MailEvents self)
    {
        return OnReadMail;
    }
}
