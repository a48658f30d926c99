/// <summary>
/// Single shared instance, which MailEventsEx extends with the mail events.
/// </summary>
class MailEvents
{
    private MailEvents(){}
    public static readonly MailEvents INS = new MailEvents();
}
