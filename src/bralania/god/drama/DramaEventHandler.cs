using bralania.core;
using bralania.god.basal;
using bralania.god.common;

namespace bralania.god.drama
{
    /// <summary>
    /// Places the drama boxes when their roots load: the dialog and skip boxes in the box layer, the
    /// guide's introduce box in the guide layer beside the guide views.
    /// </summary>
    class DramaEventHandler : GodEventHandler
    {
        protected override void AfterAdded()
        {
            base.AfterAdded();
            God.Events.View.onViewRootLoaded.Add(ViewRootLoadedHandler);
        }

        private void ViewRootLoadedHandler(EventInfo<ViewEventArgs, View> info)
        {
            if (info.Sender.Key == ViewKeys.DIALOG_BOX || info.Sender.Key == ViewKeys.SKIP_BOX)
            {
                info.Sender.ViewRoot.AddBoxPanel();
            }
            else if (info.Sender.Key == ViewKeys.INTRODUCE_BOX)
            {
                info.Sender.ViewRoot.AddChildAndReset(God.UI.GuidePanel);
            }
        }
    }
}
