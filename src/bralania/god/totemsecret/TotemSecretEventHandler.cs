/*
 * Once added, the handler listens for four events. A totem secret building click opens the view.
 * The view opening, and the closing of a totem secret battle stage, both request fresh info from
 * TotemSecretService, whose reply TotemSecretSOHandler stores. When the view root loads, it runs
 * AddChildAndReset on that root.
 */
using System;
using bralania.core;
using bralania.god.basal;
using bralania.god.manor;
using bralania.god.common;
using UnityEngine;

namespace bralania.god.totemsecret
{
	class TotemSecretEventHandler : GodEventHandler
	{
		protected override void AfterAdded ()
		{
			base.AfterAdded ();
			God.Events.View.onViewRootLoaded.Add (ViewRootLoadedHandler);
			God.Events.View.onOpened.Add (ViewOpenedHandler);
			ManorEventsEX.GetManorEvents (God.Context).onBuildingClick.Add (OnBuildingClickHandler);
			God.Events.BattleStage.onStageClosed.Add(OnBattleStageClosedHandler);
		}

		private void OnBattleStageClosedHandler(EventInfo<System.Object, bralania.god.battlestage.BattleStage> info){
			// Checks the battlefield's type so that other battle kinds do not trigger a refresh.
			if(info.Sender.Battlefield.Type.Equals(bralania.god.battle.BattleType.TOTEM_SECRET)){
				//刷新天地之门的数据
				God.GetService<bralania.god.server.TotemSecretService> ().GetTotemSecretInfo();
			}
		}

		private void OnBuildingClickHandler(EventInfo<BuildingClickArgs,System.Object> info){
			
			// Other building types are ignored here.
			if(info.Args.Info.GetBuildingType().Equals(BuildingType.TOTEM_SECRET)){
				God.ViewManager.OpenView (ViewKeys.TOTEMSECRET_VIEW);
			}
		}

		private void ViewRootLoadedHandler (EventInfo<ViewEventArgs, View> info)
		{
			View view = info.Sender;
			GameObject root = info.Sender.ViewRoot;
			if (view.Key.Equals (ViewKeys.TOTEMSECRET_VIEW)) {
				GodUnityUtil.AddChildAndReset (root, null);
			}
		}

		void ViewOpenedHandler (EventInfo<ViewEventArgs, View> info)
		{
			View view = info.Sender;
			GameObject root = info.Sender.ViewRoot;
			// The refresh runs on every opening of this view, not only the first.
			if (view.Key.Equals (ViewKeys.TOTEMSECRET_VIEW)) {
				//刷新天地之门的数据
				God.GetService<bralania.god.server.TotemSecretService> ().GetTotemSecretInfo();
			}
		}
	}
}
