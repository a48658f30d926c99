/*
 * Drives a MailOwner with mailbox replies handed to MailSOHandler and checks its award, unread and
 * tip state. Setup supplies the mail model config as text holding one UNION_APPLYER model. Box
 * builds a one-mail box whose mail 7 carries an appendix of 5 of one item, with the state and
 * gained flag the caller picks.
 */
using System.Collections.Generic;
using bralania.god.basal;
using bralania.god.mail;
using bralania.god.server;
using dto;
using Xunit;

namespace Game.Tests
{
    public class MailTests
    {
        private static MailOwner Setup()
        {
            MailOwner owner = new MailOwner();
            var texts = new Dictionary<string, string>
            {
                { "MailModelConfig", "{\"ModelList\":[{\"ContentType\":\"UNION_APPLYER\",\"Title\":\"t\",\"Content\":\"c\",\"DataFormatList\":[]}]}" }
            };
            GodSetup.Init(texts, owner, new ItemModelOwner());
            // The mail model owner is registered as its own domain after Init, next to the domains
            // Init receives.
            God.RegisterDomain(typeof(MailModelOwner), new MailModelOwner());
            return owner;
        }

        private static MailBoxDTO Box(int mailState, bool gained)
        {
            var mail = new MailDTO { __mailID__ = 7, __mailState__ = mailState, __gained__ = gained, __contentType__ = 1, __existTime__ = long.MaxValue / 2 };
            mail.__appendix__ = new AwardListDTO { __awardList__ = new List<AwardDTO> { new AwardDTO { __itemID__ = 1037000001, __number__ = 5 } } };
            return new MailBoxDTO { __mailList__ = new List<MailDTO> { mail } };
        }

        [Fact]
        public void CollectingTheAppendixLeavesTheMailReadWithNothingToCollect()
        {
            MailOwner owner = Setup();
            MailSOHandler handler = new MailSOHandler();
            // Mail 7 arrives with state 0 and not gained, so it holds an award and counts as
            // unread.
            GodSetup.Deliver(handler, MailService.OPERATION_ID_GetMailList, Box(0, false));
            Assert.True(owner.HasAward());
            Assert.True(owner.HasUnreadMail());

            // The appendix reply carries the same mail with state 2 and gained set, which the
            // owner is expected to turn into a read GAINED mail.
            GodSetup.Deliver(handler, MailService.OPERATION_ID_GainAppendix, Box(2, true));

            Mail mail = owner.GetMailList()[0];
            Assert.Equal(MailStatus.GAINED, mail.MailStatus);
            Assert.True(mail.Readed);
            Assert.False(owner.HasAward());
            Assert.False(owner.IsShowTip());
        }

        [Fact]
        public void CollectingAllLeavesTheMailboxOfTheReply()
        {
            MailOwner owner = Setup();
            MailSOHandler handler = new MailSOHandler();
            GodSetup.Deliver(handler, MailService.OPERATION_ID_GetMailList, Box(0, false));

            // The owner's list follows the reply's mailbox, which is empty here, so every mail
            // goes and its award and tip go with it.
            GodSetup.Deliver(handler, MailService.OPERATION_ID_GainAllAppendix, new GainAllMailResultDTO {
                __mailBox__ = new MailBoxDTO { __mailList__ = new List<MailDTO>() }, __awardList__ = Box(0, false).__mailList__[0].__appendix__ });

            Assert.Empty(owner.GetMailList());
            Assert.False(owner.HasAward());
            Assert.False(owner.IsShowTip());
        }
    }
}
