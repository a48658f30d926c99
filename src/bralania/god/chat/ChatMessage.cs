/*
 * Holds one chat message: speaker, target, time, channel, speaker type, and text content type with
 * parameters. Content returns the stored text when one is set; otherwise it returns the text of
 * the system notice model for TextContentType. Union-war messages can switch to an "_ENEMY"
 * variant of that model.
 */
using bralania.god.basal;
using System;
using System.Collections.Generic;

namespace bralania.god.chat
{
    /// <summary>
    /// 聊天信息
    /// </summary>
    internal class ChatMessage
    {
        private string content;
        public ChatPlayer Speaker
        {
            get;
            set;
        }

        public ChatPlayer Target
        {
            get;
            set;
        }

        public string Content
        {
            get
            {
                // Null or empty content means a notice. On the UNION_WAR channel, when the
                // speaker's PlayerID differs from the player's UnionID, the model is looked up by
                // the TextContentType name plus "_ENEMY", converted back to the enum; a type named
                // X uses X_ENEMY.
                if (string.IsNullOrEmpty(content))
                {
					if(IsUnionWarChat())
					{
						if(!Speaker.PlayerID.Equals(DomainUtil.Player.UnionID))
						{
							return GetUnionWarNoticeModel(Enums.GetName (TextContentType) + "_ENEMY").Content;
						}
					}
                    return GetNoticeModel().Content;
                }
                return content;
            }
            set
            {
                content = value;
            }
        }

        public long Time
        {
            get;
            set;
        }

        public ChatSpeakerType ChatSpeakerType
        {
            get;
            set;
        }

        public ChatChannelType ChatChannelType
        {
            get;
            set;
        }

        /// <summary>
        /// 信息类型
        /// </summary>
        public TextContentType TextContentType
        {
            get;
            set;
        }

        /// <summary>
        /// 信息参数列表
        /// </summary>
        public List<object> ParamList
        {
            get;
            set;
        }

        public bool IsPrivateChat()
        {
            return ChatChannelType.PERSON.Equals(ChatChannelType);
        }

        /// <summary>
        /// Compares the speaker's PlayerID with the logged-in player's, which decides between the
        /// own and other bubble in ChatMessageController.
        /// </summary>
        public bool IsMyMessage()
        {
            return Speaker.PlayerID.Equals(DomainUtil.Player.PlayerID);
        }

        /// <summary>
        /// Speaker type NOTICE marks a system message, which ChatSystemMessageInfoController shows
        /// with its time put in front.
        /// </summary>
        public bool IsSystemChat()
        {
            return ChatSpeakerType.NOTICE.Equals(ChatSpeakerType);
        }

        public bool IsUnionWarChat()
        {
            return ChatChannelType.UNION_WAR.Equals(ChatChannelType);
        }

        public ChatSystemNoticeModel GetNoticeModel()
        {
            return DomainUtil.ChatSystemNoticeModelOwner.GetModel(TextContentType);
        }

        public ChatSystemNoticeModel GetUnionWarNoticeModel(string type)
        {
            return DomainUtil.ChatSystemNoticeModelOwner.GetModel(Enums.ToEnum<TextContentType>(type));
        }
    }
}
