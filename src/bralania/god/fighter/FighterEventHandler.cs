/*
 * Wires fighter behavior to outside events once the handler is added. Loaded view roots are
 * parented and reset: the general and totem views go under the default UI container and the
 * receive view under the box panel. Manor menu clicks open the general or totem view. Each time a
 * battle stage closes, Upgrade is called on every fighter.
 */
using bralania.core;
using bralania.god.basal;
using bralania.god.common;
using bralania.god.main;
using bralania.god.manor;
using UnityEngine;
namespace bralania.god.fighter
{
	public class FighterEventHandler : GodEventHandler
	{
		public FighterEventHandler()
		{
		}

		protected override void AfterAdded()
		{
			base.AfterAdded();
			// Subscriptions are made in AfterAdded, so they take effect only once FighterConfig
			// has added this handler.
			God.Events.View.onViewRootLoaded.Add(new System.Action<EventInfo<ViewEventArgs, View>>(this.ViewRootLoadedHandler));
			ManorEventsEX.GetManorEvents(God.Context).onManorMenuClick.Add(new System.Action<EventInfo<ManorMenuArgs, System.Object>>(this.ManorMenuClickHandler));
			God.Events.BattleStage.onStageClosed.Add(new System.Action<EventInfo<System.Object, bralania.god.battlestage.BattleStage>>(this.BattleStageClosedHnandler));
		}

		private void BattleStageClosedHnandler(EventInfo<System.Object, bralania.god.battlestage.BattleStage> info)
		{
			foreach (Fighter fighter in DomainUtil.FighterOwner.GetAllFighter())
			{
				fighter.Upgrade();
			}
		}

		private void ViewRootLoadedHandler(EventInfo<ViewEventArgs, View> info)
		{
			View view = info.Sender;
			if (view.Key == ViewKeys.GENERAL_VIEW || view.Key == ViewKeys.TOTEM_VIEW)
			{
				// After reparenting, the root is moved to the local origin at unit scale so it
				// sits centered in its new container.
				GodUnityUtil.AddChild(GodUnityUtil.GetDefaultUIContainer(), view.ViewRoot);
				Transform trans = view.ViewRoot.transform;
				trans.localPosition = Vector3.zero;
				trans.localScale = Vector3.one;
			}
			else if (view.Key == ViewKeys.FIGHTER_RECEIVE_VIEW)
			{
				GodUnityUtil.AddChild(God.UI.BoxPanel, view.ViewRoot);
				Transform trans = view.ViewRoot.transform;
				trans.localPosition = Vector3.zero;
				trans.localScale = Vector3.one;
			}
		}

		private void ManorMenuClickHandler(EventInfo<ManorMenuArgs, System.Object> info)
		{
			ManorMenuType type = info.Args.Info.GetManorMenuType();
			if (type == ManorMenuType.GENERAL)
			{
				God.ViewManager.OpenView(ViewKeys.GENERAL_VIEW, null);
			}
			// The menu types are distinct, so at most one of these two views opens per click.
			if (type == ManorMenuType.TOTEM)
			{
				God.ViewManager.OpenView(ViewKeys.TOTEM_VIEW, null);
			}
		}
	}
}
