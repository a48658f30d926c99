/*
 * Converts successful chat responses into stored messages. OnInit routes GetChannel, Speak and
 * SpeakToOther results to ChannelDTOHandler. That handler updates the channel's time and
 * new-message times in ChatChannelOwner, builds a ChatMessage with a ChatPlayer speaker for each
 * ChatDTO and adds it to the owner. It then fires the channel-change event that ChatController
 * reacts to. AddSystemChat builds a NOTICE ChatDTO locally with one attribute.
 */
using System.Collections.Generic;
using dto;
using bralania.god.basal;
using bralania.god.chat;
using bralania.god.common;
using bralania.god.server;

namespace bralania.god.chat
{
    class ChatSOHandler : SOHandler
    {

        public ChatSOHandler() : base() { }

        protected override void OnInit()
        {
            // All three operations answer with a ChannelDTO, so one handler serves them.
            AddListen(ChatService.OPERATION_ID_GetChannel, ChannelDTOHandler, SOListenType.SUCCEED);
            AddListen(ChatService.OPERATION_ID_Speak, ChannelDTOHandler, SOListenType.SUCCEED);
            AddListen(ChatService.OPERATION_ID_SpeakToOther, ChannelDTOHandler, SOListenType.SUCCEED);
        }

        private void ChannelDTOHandler(GodResponse response)
        {
            if (response.Succeed)
            {
                ChannelDTO dto = response.GetDTO<ChannelDTO>();

                ChatChannelType type = (ChatChannelType)dto.typeID;
                // This time becomes the start time of ChatController's next GetChannel request.
                DomainUtil.ChatChannelOwner.UpdateChannelTime(type, dto.time);

                DomainUtil.ChatChannelOwner.UpdateChannelNewMessageTime(type, dto.time);

                // The PERSON channel's new-message time is updated from every response, whichever
                // channel it is for.
                DomainUtil.ChatChannelOwner.UpdateChannelNewMessageTime(ChatChannelType.PERSON, dto.chatNewRecordTime);

                // With no chat list nothing is added, but the event below still fires.
                if (dto.chatList != null)
                {
                    foreach (ChatDTO chat in dto.chatList)
                    {
                        ChatMessage message = new ChatMessage();
                        // Each message takes the response's channel type, which decides the tab it
                        // appears under.
                        message.ChatChannelType = type;                     // 消息类型，用于归类到正确类型界面
                        message.Content = chat.content;                     // 消息原始数据
                        message.Time = chat.time;                           // 消息时间
                        message.ChatSpeakerType = (ChatSpeakerType)chat.speakerType;          // 发送者消息类型
                        message.TextContentType = (TextContentType)chat.contentType;          // 消息类型

                        // 设置发送者信息
                        ChatPlayer speaker = new ChatPlayer();
                        speaker.PlayerID = chat.speakerID;
                        speaker.Name = chat.speakerName;
                        speaker.Head = chat.speakerHead;
                        speaker.VipLevel = chat.speakerVipLevel;
                        message.Speaker = speaker;

                        // Empty by default; only system and union-war messages fill it below.
                        message.ParamList = new List<object>();

                        // 根据消息类型读取参数
                        if (message.IsPrivateChat())
                        {
                            ChatPlayer target = new ChatPlayer();
                            // A private message's target is read from its first attribute, so the
                            // list needs at least one entry.
                            target.PlayerID = chat.attributeList[0].player.playerID;
                            target.Name = chat.attributeList[0].player.playerName;
                            message.Target = target;
                        }
                        else if (message.IsSystemChat())
                        {
                            // System and union-war messages both turn their attributes into
                            // display parameters through the notice model; GetMessageContent later
                            // substitutes these into {i} placeholders.
                            message.ParamList = TextAttributeProcessor.GetShowParamStrList(chat.attributeList, message.GetNoticeModel());
                        }
                        else if (message.IsUnionWarChat())
                        {
                            message.ParamList = TextAttributeProcessor.GetShowParamStrList(chat.attributeList, message.GetNoticeModel());
                        }

                        // 添加消息到频道
                        DomainUtil.ChatChannelOwner.AddMessage(message);
                    }
                }

                // 消息更新列表，通知下层更新频道界面
                ChatEventsEx.GetOnChannelChange(ChatEventsEx.GetChatEvents(God.Context)).Trigger(this, ChatEventArgs.Create(type));
            }
        }

        // 构造一条系统消息
        private ChatDTO AddSystemChat(out ChatChannelType type)
        {
            type = ChatChannelType.NOTICE;

            ChatDTO message = new ChatDTO();
            message.attributeList = new List<TextAttributeDTO>();

            // 设置时间
            message.time = GodClock.GetServerTime();

            // 设置消息类型
            message.speakerType = (int)ChatSpeakerType.SYSTEM;

            // 设置消息内容
            message.contentType = (int)TextContentType.UNION_APPLYER;

            // 构造参数
            TextAttributeDTO attribute = new TextAttributeDTO();
            // 设置玩家
            attribute.player = new TextPlayerDTO();
            attribute.player.playerName = "测试玩家";
            // 设置动作
            attribute.action = new TextActionDTO();
            attribute.action.actionID = 1000001000;
            // 设置战斗单位
            attribute.fighter = new TextFighterDTO();
            attribute.fighter.itemID = 1013000001;

            // 设置参数
            message.attributeList.Add(attribute);

            return message;
        }
    }
}
