/*
 * Chat participant built on BasePlayer whose display name is a fixed self label for the local
 * player and Name for everyone else.
 */
using bralania.god.basal;

namespace bralania.god.chat
{
    internal class ChatPlayer : BasePlayer
    {
        public ChatPlayer()
        {
        }

        /// <summary>
        /// 获取展示用的名称
        /// </summary>
        /// <returns></returns>
        public string GetShowName()
        {
            if (IsMyself())
            {
                return "我";
            }
            return Name;
        }
    }
}
