/*
 * Stores the messages of each chat channel, with a size cap and unread flags. ChatChannelOwner
 * creates one ChatChannel per ChatChannelType on first use and routes adds, lists and time updates
 * to it. ChatChannel keeps the list, drops the oldest message when full and sorts the list on read
 * in the configured order.
 */
using bralania.god.basal;
using bralania.god.server;
using System;
using System.Collections.Generic;

namespace bralania.god.chat
{
    /// <summary>
    /// 聊天频道
    /// </summary>
    internal class ChatChannel
    {
        /// <summary>
        /// 最新时间
        /// </summary>
        public long Time
        {
            get;
            set;
        }

        /// <summary>
        /// Compared with Time in HasNewMessage, and set through
        /// ChatChannelOwner.UpdateChannelNewMessageTime.
        /// </summary>
        public long NewMessageTime
        {
            get;
            set;
        }

        public bool NewMessage
        {
            get;
            set;
        }

        /// <summary>
        /// True when the newest message time is past Time, or when another player's message was
        /// added; e.g. Time 1000 with NewMessageTime 1500 gives true.
        /// </summary>
        public bool HasNewMessage()
        {
            return NewMessageTime > this.Time || NewMessage;
        }

        /// <summary>
        /// Set to true by AddMessage when one of the player's own messages is added.
        /// </summary>
        public bool HasMyNewMessage
        {
            get;
            set;
        }

        /// <summary>
        /// 聊天频道类型
        /// </summary>
        public ChatChannelType ChatChannelType
        {
            get;
            private set;
        }

        private readonly List<ChatMessage> messageList = new List<ChatMessage>();


        public ChatChannel(ChatChannelType type)
        {
            this.ChatChannelType = type;
            // Time starts at the server time when the channel is created.
            Time = GodClock.GetServerTime();
        }

        public void AddMessage(ChatMessage message)
        {
            // When the count equals the configured maximum, the message with the smallest Time is
            // removed before the add, and on equal times the earlier index goes. Example: with a
            // maximum of 3 and times 5, 2, 9, the message with time 2 is removed.
            if (messageList.Count.Equals(God.GetPValue().GetInt("CHAT_CHANNEL_MAX_MESSAGE_NUM")))
            {
                int oldest = 0;
                for (int i = 1; i < messageList.Count; i++)
                {
                    if (messageList[i].Time.CompareTo(messageList[oldest].Time) < 0)
                    {
                        oldest = i;
                    }
                }
                messageList.RemoveAt(oldest);
            }
            messageList.Add(message);
            if (!message.Speaker.IsMyself())
            {
                NewMessage = true;
            }
            if (message.Speaker.IsMyself())
            {
                HasMyNewMessage = true;
            }
        }

        /// <summary>
        /// Sorts the stored list in place by Time, ascending or descending per config, and returns
        /// that same list, so callers get the channel's own list rather than a copy.
        /// </summary>
        public List<ChatMessage> GetMessageList()
        {
            if (God.GetPValue().GetBool("CHAT_MESSAGE_SORT_ASCENDING"))
            {
                messageList.Sort((x, y) => x.Time.CompareTo(y.Time));
            }
            else
            {
                messageList.Sort((x, y) => y.Time.CompareTo(x.Time));
            }

            return messageList;
        }
    }

    internal class ChatChannelOwner
    {
        private Dictionary<ChatChannelType, ChatChannel> channelMap = new Dictionary<ChatChannelType, ChatChannel>();

        public ChatChannelOwner()
        {
        }

        /// <summary>
        /// Creates a channel for every ChatChannelType value up front.
        /// </summary>
        public void InitChannel()
        {
            foreach (ChatChannelType type in Enums.GetValues<ChatChannelType>())
            {
                GetChannel(type);
            }
        }

        public void AddMessage(ChatMessage message)
        {
            GetChannel(message.ChatChannelType).AddMessage(message);
        }

        /// <summary>
        /// Creates the channel on first request, so every accessor below works for any type without
        /// an earlier InitChannel.
        /// </summary>
        public ChatChannel GetChannel(ChatChannelType type)
        {
            if (!channelMap.ContainsKey(type))
            {
                channelMap.Add(type, new ChatChannel(type));
            }
            return channelMap[type];
        }

        public List<ChatMessage> GetMessageList(ChatChannelType type)
        {
            return GetChannel(type).GetMessageList();
        }

        public void UpdateChannelTime(ChatChannelType type, long time)
        {
            GetChannel(type).Time = time;
        }

        public void UpdateChannelNewMessageTime(ChatChannelType type, long time)
        {
            GetChannel(type).NewMessageTime = time;
        }

        public long GetChannelTime(ChatChannelType type)
        {
            return GetChannel(type).Time;
        }

        public bool HasNewMessage(ChatChannelType type)
        {
            return GetChannel(type).HasNewMessage();
        }

        public bool HasMyNewMessage(ChatChannelType type)
        {
            return GetChannel(type).HasMyNewMessage;
        }

    }

}
