/*
 * Notice text model with nothing of its own beyond TextContentModelImpl; ChatMessage.Content reads
 * its Content when a message has no text.
 */
using bralania.god.basal;

namespace bralania.god.chat
{
    /// <summary>
    /// 系统信息模型
    /// </summary>
    internal class ChatSystemNoticeModel : TextContentModelImpl
    {
        public ChatSystemNoticeModel()
        {
        }
    }
}
