/*
 * Reacts to view events for the handbook panel only. When the view root loads, it calls
 * AddChildAndReset(null) on the root. When the view opens, it calls Open on the root's panel
 * controller. The subscriptions are made in AfterAdded, after the base handler has run.
 */
using bralania.god.basal;
using bralania.god.common;
using bralania.core;
using UnityEngine;
using bralania.god.handbook;

namespace bralania.god.handbook
{
    internal class HandbookEventHandler : GodEventHandler
    {
        protected override void AfterAdded()
        {
            base.AfterAdded();

            God.Events.View.onOpened.Add(ViewOpenedHandler);
            God.Events.View.onViewRootLoaded.Add(ViewLoadedHandler);
    
        }


        private void ViewOpenedHandler(EventInfo<ViewEventArgs, View> info)
        {
            View view = info.Sender;
            GameObject viewRoot = info.Sender.ViewRoot;

            if (view.Key.Equals(ViewKeys.HANDBOOK_VIEW))
            {
                // This assumes the loaded root carries a HandbookPanelController component.
                viewRoot.GetComponent<HandbookPanelController>().Open();
            }
        }

        private void ViewLoadedHandler(EventInfo<ViewEventArgs, View> info)
        {

            View view = info.Sender;
            GameObject viewRoot = info.Sender.ViewRoot;

            if (view.Key.Equals(ViewKeys.HANDBOOK_VIEW))
            {
                viewRoot.AddChildAndReset(null);
            }

             
        }

    }
}
