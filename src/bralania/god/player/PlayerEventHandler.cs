using System;
using bralania.core;
using bralania.god.basal;
using bralania.god.common;

namespace bralania.god.player
{
    /// <summary>
    /// Places the loaded player views, and hands the player panel and the naming panel (which the
    /// loader opens for a nameless player; its random names follow the gender) their player and the
    /// head panel its head owner when they open; a change of the fighters' total power opens the power view,
    /// which closes itself.
    /// </summary>
    class PlayerEventHandler : GodEventHandler
    {
        protected override void AfterAdded()
        {
            base.AfterAdded();
            God.Events.View.onViewRootLoaded.Add(ViewLoadedHandler);
            God.Events.View.onOpened.Add(ViewOpenedHandler);
            God.Context.GetPlayerEvents().onPlayerFightersPowerChanged.Add(FightersPowerChangedHandler);
        }

        private void FightersPowerChangedHandler(EventInfo<EventArgs, object> info)
        {
            God.ViewManager.OpenView(ViewKeys.PLAYER_FIGHTERS_POWER_VIEW);
        }

        private void ViewLoadedHandler(EventInfo<ViewEventArgs, View> info)
        {
            string key = info.Sender.Key;
            if (key.Equals(ViewKeys.PLAYER_VIEW) || key.Equals(ViewKeys.PLAYER_SYE_SET_VIEW) || key.Equals(ViewKeys.PLAYER_GILF_EXCHANGE_VIEW)
                || key.Equals(ViewKeys.VIP_VIEW) || key.Equals(ViewKeys.PLAYER_CREATE_NAME_VIEW))
            {
                info.Sender.ViewRoot.AddChildAndReset();
            }
            else if (key.Equals(ViewKeys.PLAYER_SELECT_HEAD_VIEW))
            {
                info.Sender.ViewRoot.AddBoxPanel();
            }
            else if (key.Equals(ViewKeys.PLAYER_FIGHTERS_POWER_VIEW))
            {
                info.Sender.ViewRoot.AddChildAndReset(God.UI.TipsPanel);
            }
        }

        private void ViewOpenedHandler(EventInfo<ViewEventArgs, View> info)
        {
            if (info.Sender.Key.Equals(ViewKeys.PLAYER_VIEW))
            {
                info.Sender.ViewRoot.GetComponent<PlayerPanelController>().Player = DomainUtil.Player;
            }
            else if (info.Sender.Key.Equals(ViewKeys.PLAYER_CREATE_NAME_VIEW))
            {
                info.Sender.ViewRoot.GetComponent<PlayerCreateNamePanelController>().Player = DomainUtil.Player;
            }
            else if (info.Sender.Key.Equals(ViewKeys.PLAYER_SELECT_HEAD_VIEW))
            {
                info.Sender.ViewRoot.GetComponent<PlayerSelectHeadPanelController>().RoleHeadOwner = DomainUtil.RoleHeadOwner;
            }
        }
    }
}
