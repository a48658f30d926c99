/*
 * Connects the mail module to outside events. A new-mail event requests the mail list from the
 * server, and clicking a mail building opens the mail view. When the mail view's root loads, it is
 * attached through AddChildAndReset. All three subscriptions are made in AfterAdded.
 */
using System;
using bralania.core;
using bralania.god.basal;
using bralania.god.common;
using bralania.god.manor;

namespace bralania.god.mail
{
    class MailEventHandler : GodEventHandler
    {
        protected override void AfterAdded()
        {
            base.AfterAdded();
            God.Context.GetManorEvents().onBuildingClick.Add(BuildingClickHandler);
            God.Events.View.onViewRootLoaded.Add(ViewLoadedHandler);
            God.Context.GetMailEvents().GetOnNewMail().Add(NewMailHandler);
        }

        private void NewMailHandler(EventInfo<EventArgs, object> info)
        {
            // MailSOHandler listens for this operation and rebuilds the mailbox from the response.
            God.GetService<server.MailService>().GetMailList();
        }

        private void ViewLoadedHandler(EventInfo<ViewEventArgs, View> info)
        {
            if (info.Sender.Key.Equals(ViewKeys.MAIL_VIEW))
            {
                info.Sender.ViewRoot.AddChildAndReset();
            }
        }

        private void BuildingClickHandler(EventInfo<BuildingClickArgs, object> info)
        {
            if (info.Args.Info.GetBuildingType() == BuildingType.MAIL)
            {
                God.ViewManager.OpenView(ViewKeys.MAIL_VIEW);
            }
        }

    }
}
