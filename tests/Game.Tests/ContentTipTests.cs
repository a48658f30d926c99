/*
 * Checks that ContentTipOwner's mail red point follows MailOwner.NewMail: each SendEvent for MAIL
 * fires onContentTip with IsShow equal to the flag at that moment. The listener is removed in
 * finally because the event list lives in the shared God context.
 */
using bralania.core;
using bralania.god.contentTip;
using bralania.god.mail;
using Xunit;

namespace Game.Tests
{
    public class ContentTipTests
    {
        [Fact]
        public void TheMailRedPointFollowsTheMailbox()
        {
            MailOwner mailOwner = new MailOwner();
            ContentTipOwner owner = new ContentTipOwner();
            GodSetup.Init(mailOwner, owner);
            ContentTipEventArgs last = null;
            System.Action<EventInfo<ContentTipEventArgs, object>> listener = info => { last = info.Args; };
            ContentTipEventsEx.GetContentTipEvents(God.Context).onContentTip.Add(listener);
            try
            {
                // The flag is read when SendEvent runs, so each change is followed by its own
                // SendEvent.
                mailOwner.NewMail = true;
                owner.SendEvent(ContentTipType.MAIL);
                Assert.Equal(ContentTipType.MAIL, last.Type);
                Assert.True(last.IsShow);

                mailOwner.NewMail = false;
                owner.SendEvent(ContentTipType.MAIL);
                Assert.False(last.IsShow);
            }
            finally
            {
                ContentTipEventsEx.GetContentTipEvents(God.Context).onContentTip.Remove(listener);
            }
        }
    }
}
