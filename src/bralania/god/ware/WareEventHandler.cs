/*
 * Connects the ware views to the rest of the game: once added, it listens for view roots loading,
 * views opening and manor menu clicks. A WARE menu click opens the ware view, and a loaded root
 * gets its container, with a box panel for the dialog views. An opened view hands its open
 * parameter to the controller on its root.
 */
using UnityEngine;
using System;
using bralania.god.basal;
using bralania.god.common;
using bralania.god.domain;
using bralania.core;


namespace bralania.god.ware
{
	internal class WareEventHandler : GodEventHandler
	{

		protected override void AfterAdded ()
		{
			base.AfterAdded ();

			God.Events.View.onViewRootLoaded.Add (ViewRootLoadedHandler);

			God.Events.View.onOpened.Add (ViewOpenedHandler);
			ManorEventsEX.GetManorEvents (God.Context).onManorMenuClick.Add (ManorMenuClickHandler);

		}

		private void ManorMenuClickHandler (EventInfo<ManorMenuArgs ,object> info) {
			// Any other menu type is ignored; the ware view opens with a null parameter.
			if(info.Args.Info.GetManorMenuType().Equals(bralania.god.manor.ManorMenuType.WARE)){
				God.ViewManager.OpenView(ViewKeys.WARE_VIEW, null);
			}
		}

		private void ViewRootLoadedHandler (EventInfo<ViewEventArgs, View> info)
		{

			View view = info.Sender;
			GameObject root = info.Sender.ViewRoot;

			//武装界面
			if (view.Key.Equals (ViewKeys.WARE_VIEW)) {
				// The main ware view is attached with AddChildAndReset and a null second argument,
				// while the five box views get AddBoxPanel.
				GodUnityUtil.AddChildAndReset(root, null);
			}
			//羁绊界面
			if (view.Key.Equals (ViewKeys.WARE_FETTER_VIEW)) {
				GodUnityUtil.AddBoxPanel (root);
			}

			//武装库界面
			if (view.Key.Equals (ViewKeys.WEARWAREBOX_VIEW)) {
				GodUnityUtil.AddBoxPanel (root);
			}

			//武装附魔界面
			if (view.Key.Equals (ViewKeys.WARE_ENCHANTING_VIEW)) {
				GodUnityUtil.AddBoxPanel (root);
			}

			//武器经验材料界面
			if (view.Key.Equals (ViewKeys.WARE_BATCH_ADD_VIEW)) {
				GodUnityUtil.AddBoxPanel (root);
			}

			//武器装备强化界面
			if (view.Key.Equals (ViewKeys.WARE_UPGRADE_STAR_VIEW)) {
				GodUnityUtil.AddBoxPanel (root);
			}
		}

		private void ViewOpenedHandler (EventInfo<ViewEventArgs, View> info)
		{
			View view = info.Sender;
			GameObject root = info.Sender.ViewRoot;
			if (view.Key.Equals (ViewKeys.WARE_VIEW)) {
				WarePanelController controller = root.GetComponent<WarePanelController> ();
				// Set on every open, not only the first.
				controller.IsChanged = true;
			}

			if (view.Key.Equals (ViewKeys.WARE_FETTER_VIEW)) {
				WareFetterPanelController controller = root.GetComponent<WareFetterPanelController> ();
				// Param must be of the cast type or null; anything else throws
				// InvalidCastException. The controller must be on the root, or GetComponent
				// returns null and the assignment throws.
				controller.Fighter = (bralania.god.fighter.Fighter)info.Args.Param;
			}
			//武装库界面
			if (view.Key.Equals (ViewKeys.WEARWAREBOX_VIEW)) {
				WearWareBoxPanelController controller = root.GetComponent<WearWareBoxPanelController> ();
				controller.FighterWare = (FighterWare)info.Args.Param;
			}
			if (view.Key.Equals (ViewKeys.WARE_ENCHANTING_VIEW)) {
				WareEnchantingActionController controller = root.GetComponent<WareEnchantingActionController> ();
				// WARE_ENCHANTING_VIEW, WARE_BATCH_ADD_VIEW and WARE_UPGRADE_STAR_VIEW each expect
				// a WareBatchSelectInfo as their parameter.
				controller.Info = (WareBatchSelectInfo)info.Args.Param;
			}
			if (view.Key.Equals (ViewKeys.WARE_BATCH_ADD_VIEW)) {
				WareBatchMaterialPanelController controller = root.GetComponent<WareBatchMaterialPanelController> ();
				controller.Info = (WareBatchSelectInfo)info.Args.Param;

			}

			if (view.Key.Equals (ViewKeys.WARE_UPGRADE_STAR_VIEW)) {
				WareUpgradeStarActionController controller = root.GetComponent<WareUpgradeStarActionController> ();
				controller.Info = (WareBatchSelectInfo)info.Args.Param;
			}
		}
	}
}
