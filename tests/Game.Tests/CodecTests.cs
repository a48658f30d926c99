/*
 * Round-trips messages through Codec.Encode and Codec.Decode to check that the ProtoEx wire format
 * keeps nested lists, long ids, non-ASCII text, bools and negative numbers. It also checks that a
 * tag naming an unregistered message id is refused, and that a GodRequest sent through a NetClient
 * with no connection finishes as an error. Each test calls Codec.EnsureRegistered, directly or
 * through Encode and Decode, so that MessageMapping holds the message types before ProtoEx runs.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using bralania.core;
using bralania.god.basal;
using bralania.god.basal.netx;
using dto;
using Xunit;

namespace Game.Tests
{
    public class CodecTests
    {
        [Fact]
        public void MessageWithNestedListsAndAlterBlockComesBackTheSame()
        {
            // The first mail has an id beyond the int range (9000000001), non-ASCII content, a
            // true flag and a nested award list. One round trip therefore covers wide longs, text,
            // bools and two levels of nested lists.
            var mail = new MailDTO();
            mail.__mailID__ = 9000000001L;
            mail.__content__ = "邮件";
            mail.__gained__ = true;
            mail.__appendix__ = new AwardListDTO();
            mail.__appendix__.__awardList__ = new List<AwardDTO> { new AwardDTO { __itemID__ = 30001, __itemType__ = 2, __number__ = 5 } };
            var box = new MailBoxDTO();
            box.__mailList__ = new List<MailDTO> { mail, new MailDTO { __mailID__ = 2, __mailState__ = 1 } };
            // The alter of -20 checks that signed values survive encoding.
            box.___resourcesAlterList__ = new List<ResourcesAlterDTO> { new ResourcesAlterDTO { __resType__ = 1, __alter__ = -20, __current__ = 80 } };

            var back = Codec.Decode<MailBoxDTO>(Codec.Encode(box));

            // Both mails come back in their original order. The second mail, given only an id and
            // a state, decodes with its state of 1.
            Assert.Equal(2, back.__mailList__.Count);
            Assert.Equal(9000000001L, back.__mailList__[0].__mailID__);
            Assert.Equal("邮件", back.__mailList__[0].__content__);
            Assert.True(back.__mailList__[0].__gained__);
            Assert.Equal(5, back.__mailList__[0].__appendix__.__awardList__[0].__number__);
            Assert.Equal(30001, back.__mailList__[0].__appendix__.__awardList__[0].__itemID__);
            Assert.Equal(1, back.__mailList__[1].__mailState__);
            Assert.Equal(-20, back.___resourcesAlterList__[0].__alter__);
            Assert.Equal(80, back.___resourcesAlterList__[0].__current__);
        }

        [Fact]
        public void FieldIdsGivenByNameAreTheOnesTheCodecUses()
        {
            // Each message has only one field set, so its value comes back only if the encoder and
            // the decoder agree on that field's id.
            var fighter = Codec.Decode<TextFighterDTO>(Codec.Encode(new TextFighterDTO { __itemID__ = 7 }));
            Assert.Equal(7, fighter.__itemID__);
            var buffs = Codec.Decode<BuffPackDTO>(Codec.Encode(new BuffPackDTO { __succLevel__ = 3 }));
            Assert.Equal(3, buffs.__succLevel__);
        }

        [Fact]
        public void UnregisteredMessageIdIsRefused()
        {
            Codec.EnsureRegistered();
            // The 16-byte buffer holds only an extension tag whose message id, 424242, was never
            // registered. The decoder must refuse it with a NotSupportedException whose message
            // names that id.
            var bytes = new byte[16];
            ProtoExHelper.WriteExTag(ProtoExTag.Create(ProtoExID.Create(424242), true, FieldFormat.DEFAULT, 0), bytes, 0);
            object result;
            var error = Assert.Throws<NotSupportedException>(() => ProtoEx.Deserialize(bytes, 0, out result));
            Assert.Contains("424242", error.Message);
        }
    
        /// <summary>
        /// Check-key creator that returns the same fixed string for every request.
        /// </summary>
        private class FixedCheckKey : CheckKeyCreater
        {
            public string Create(GodRequest request)
            {
                return "key";
            }
        }

        [Fact]
        public void ARequestWrittenWithoutAConnectionEndsInAnError()
        {
            Codec.EnsureRegistered();
            // GodRequest is registered here only when the DTO list has not already mapped it, so
            // RegistType is not called twice for the same type.
            if (!MessageMapping.Has(typeof(GodRequest)))
            {
                MessageMapping.RegistType(typeof(GodRequest), null);
            }
            // The client gets an encoder as its only out handler and is never connected.
            NetClient client = NetClient.Create();
            client.AddOutHandler(new GodEncoder());

            CResult result = client.SendRequest(new GodRequest(new FixedCheckKey(), null) { HandlerID = 100202 });
            // Polls up to 500 times at 10 ms, about five seconds in all, and stops early once the
            // result reports IsFinished.
            for (int i = 0; i < 500 && !result.IsFinished; i++)
            {
                Thread.Sleep(10);
            }

            Assert.True(result.IsError);
        }
    }
}
