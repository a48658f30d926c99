using bralania.core;

namespace bralania.god.contentTip
{
    /// <summary>
    /// 红点提示事件: raised with the tip type and whether its red point should show.
    /// </summary>
    public class ContentTipEvents
    {
        public readonly static ContentTipEvents INS = new ContentTipEvents();
        public readonly Event<ContentTipEventArgs, object> onContentTip = new Event<ContentTipEventArgs, object>("ContentTip");
    }
}
