using bralania.god.common;

namespace bralania.god.activity
{
    /// <summary>
    /// 开服豪礼拥有者
    /// </summary>
    class OpenGiftOwner : SignOwner
    {
    }
}
