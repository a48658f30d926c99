using bralania.core;
using bralania.god.basal;
using bralania.god.common;

namespace bralania.god.player
{
    /// <summary>
    /// Places the naming panel that the loader opens for a nameless player and hands it the player,
    /// whose gender its random names follow.
    /// </summary>
    class PlayerEventHandler : GodEventHandler
    {
        protected override void AfterAdded()
        {
            base.AfterAdded();
            God.Events.View.onViewRootLoaded.Add(ViewRootLoadedHandler);
            God.Events.View.onOpened.Add(ViewOpenedHandler);
        }

        private void ViewRootLoadedHandler(EventInfo<ViewEventArgs, View> info)
        {
            if (info.Sender.Key == ViewKeys.PLAYER_CREATE_NAME_VIEW)
            {
                info.Sender.ViewRoot.AddChildAndReset();
            }
        }

        private void ViewOpenedHandler(EventInfo<ViewEventArgs, View> info)
        {
            if (info.Sender.Key == ViewKeys.PLAYER_CREATE_NAME_VIEW)
            {
                info.Sender.ViewRoot.GetComponent<PlayerCreateNamePanelController>().Player = DomainUtil.Player;
            }
        }
    }
}
