namespace bralania.god.contentTip
{
    /// <summary>
    /// Tells the red points of one tip type whether to show, from the owners' state now.
    /// </summary>
    public class ContentTipOwner
    {
        public ContentTipOwner()
        {
        }

        public void SendEvent(ContentTipType type)
        {
            ContentTipEvents.INS.onContentTip.Trigger(this, ContentTipEventArgs.Create(type, GodContentTipTypes.IsShowTip(type)));
        }
    }
}
