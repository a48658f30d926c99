/*
 * Tests the chat panel in a started game, and channel trimming on its own. The panel test sets the
 * lord one level below CHAT_SEND_LEVEL and opens the chat view. It ticks until a GetChannel
 * request is queued, then answers it through the SOHandler that the server holds for that
 * operation, fetched by reflection. Send is clicked twice: below the level only a tip appears, and
 * at the level a Speak request is queued. The trimming test delivers two replies to a channel
 * capped at three messages.
 */
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using bralania.god.basal;
using bralania.god.chat;
using bralania.god.fighter;
using bralania.god.main;
using bralania.god.player;
using bralania.god.server;
using dto;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// The chat panel (data/.../Chat/ChatPanel.json) in the game started over data/: it asks for its
    /// first tab's channel as it starts, shows the reply's messages, and sends from CHAT_SEND_LEVEL on.
    /// </summary>
    public class ChatTests
    {
        static ChatDTO Chat(long speakerID, string name, long time)
        {
            // Only speakerID, name and time vary; the ordering and trimming checks rely on time.
            return new ChatDTO { speakerID = speakerID, speakerName = name, time = time, content = "hi", speakerHead = 1081000001, attributeList = new List<TextAttributeDTO>() };
        }

        static void Level(int level)
        {
            // Every call reuses fighter id 1, so the same lord is updated each time instead of a
            // second one being added.
            God.GetDomain<FighterOwner>().UpdateFighter(new FighterDTO { id = 1, level = level, fighterType = (int)FighterType.LORD, fightAbilitys = new FightAbilitysDTO() });
        }

        [Fact]
        public void ThePanelAsksForItsChannelShowsTheReplyAndSendsFromTheSendLevelOn()
        {
            MainTests.StartGame();
            try
            {
                List<string> tips = new List<string>();
                God.Context.GetMainEvents().onRequestTipBoxOpen.Add(info => tips.Add(info.Args.Tip));
                // The server's time, as the login sets it.
                GodClock.ServerStartTime = 1796000000000;
                // One level below the send level, so the first click must be refused.
                Level(God.GetPValue().GetInt("CHAT_SEND_LEVEL") - 1);
                God.ViewManager.OpenView(ViewKeys.CHAT_VIEW);
                // Ticks until the panel has queued its GetChannel request, giving up after 100
                // ticks.
                for (int frame = 0; frame < 100 && MainTests.Requests().Find(r => r.HandlerID == ChatService.OPERATION_ID_GetChannel) == null; frame++)
                {
                    EngineLoop.Tick(0.1f);
                }
                GodRequest get = MainTests.Requests().Find(r => r.HandlerID == ChatService.OPERATION_ID_GetChannel);
                // The first tab asks for the NOTICE channel.
                Assert.Equal((int)ChatChannelType.NOTICE, get.ParamList[0]);

                // Reflection reads the server's private map from operation ID to SOHandler, so the
                // reply goes to the same handler the game registered.
                IDictionary soHandlers = (IDictionary)typeof(GodServer).GetField("opID_SOHandler_Map", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(God.Server);
                // The messages arrive newest first (times 8, then 7), and the channel time 9 later
                // comes back as the third Speak parameter.
                GodSetup.Deliver((SOHandler)soHandlers[get.HandlerID], get.HandlerID, new ChannelDTO { typeID = (int)ChatChannelType.NOTICE, time = 9, chatList = new List<ChatDTO> { Chat(3, "b", 8), Chat(2, "a", 7) } });
                for (int frame = 0; frame < 5; frame++)
                {
                    EngineLoop.Tick(0.1f);
                }
                Transform panel = God.ViewManager.GetView(ViewKeys.CHAT_VIEW).ViewRoot.transform;
                List<string> names = new List<string>();
                foreach (UILabel label in panel.Find("Scroll/Table").GetComponentsInChildren<UILabel>())
                {
                    if (label.name == "Name")
                    {
                        names.Add(label.text);
                    }
                }
                // a, with time 7, is listed before b, with time 8, so the panel shows the oldest
                // message first.
                Assert.Equal(new[] { "a:", "b:" }, names.ToArray());

                panel.Find("SendPanel/CommonInput").GetComponent<UIInput>().value = "hello";
                GameObject send = panel.Find("SendPanel/SendBtn").gameObject;
                Assert.True(UICamera.Click(send));
                // The refusal gives exactly one tip and queues no Speak request.
                Assert.Equal(new[] { "等级不足" }, tips.ToArray());
                Assert.Null(MainTests.Requests().Find(r => r.HandlerID == ChatService.OPERATION_ID_Speak));

                Level(God.GetPValue().GetInt("CHAT_SEND_LEVEL"));
                // The return value is not checked here; the queued request below shows the click
                // took effect.
                UICamera.Click(send);
                GodRequest speak = MainTests.Requests().Find(r => r.HandlerID == ChatService.OPERATION_ID_Speak);
                // 9L is the channel time from the reply, sent as a long.
                Assert.Equal(new object[] { (int)ChatChannelType.NOTICE, "hello", 9L }, speak.ParamList.ToArray());
            }
            finally
            {
                // The clock is reset so later tests do not see the server time set above.
                GodClock.ServerStartTime = 0;
                MainTests.StopGame();
            }
        }

        [Fact]
        public void AFullChannelDropsItsOldestMessageForANewOne()
        {
            ChatChannelOwner channels = new ChatChannelOwner();
            // Caps the channel at three messages and sorts them ascending.
            GodSetup.Init(new Dictionary<string, string> { { "ValueConfig", "CHAT_CHANNEL_MAX_MESSAGE_NUM=3\nCHAT_MESSAGE_SORT_ASCENDING=true" } }, channels, new Player());
            // The server sends the newest first.
            GodSetup.Deliver(new ChatSOHandler(), ChatService.OPERATION_ID_GetChannel, new ChannelDTO { typeID = (int)ChatChannelType.NOTICE, time = 3, chatList = new List<ChatDTO> { Chat(3, "c", 3), Chat(2, "b", 2), Chat(1, "a", 1) } });
            GodSetup.Deliver(new ChatSOHandler(), ChatService.OPERATION_ID_GetChannel, new ChannelDTO { typeID = (int)ChatChannelType.NOTICE, time = 4, chatList = new List<ChatDTO> { Chat(4, "d", 4) } });

            // Adding time 4 to a full channel drops time 1, leaving 2, 3 and 4 in ascending order.
            Assert.Equal(new long[] { 2, 3, 4 }, channels.GetMessageList(ChatChannelType.NOTICE).ConvertAll(m => m.Time).ToArray());
        }
    }
}
