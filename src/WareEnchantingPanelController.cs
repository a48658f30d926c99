/*
 * Shows the ware group in enchanting mode for a fighter and opens the enchanting view when a ware
 * is clicked. Assigning Fighter raises isChanged, and the next Update hands the fighter to the
 * group. A change of fighter owner rebinds the group right away to the selected fighter. A click
 * wraps the clicked FighterWare in a WareBatchSelectInfo flagged for enchanting and passes it to
 * the view manager.
 */
using bralania.core;
using bralania.god;
using bralania.god.fighter;
using bralania.god.ware;
using System;
using UnityEngine;

//以弹出框的形式进行神器进阶元素加载。

class WareEnchantingPanelController : MonoBehaviour {
	
	#region unity
	public GameObject wareGroupContainer;
	#endregion
	#region 属性
	Fighter fighter;
	bool isChanged;
	WareGroupController wareGroupController;
	#endregion

	#region MonoBehaviour

	void OnEnable() {
		WareEventsEX.GetWareEvents(God.Context).onClickWareEquip.Add(OnClickWareEquipHandler);
		FighterEventsEX.GetFighterEvents (God.Context).onFighterOwnerChanged.Add(OnFighterOwnerChangedHandler);
	}
	
	void OnDisable() {
		WareEventsEX.GetWareEvents(God.Context).onClickWareEquip.Remove(OnClickWareEquipHandler);
		FighterEventsEX.GetFighterEvents (God.Context).onFighterOwnerChanged.Remove(OnFighterOwnerChangedHandler);
	}

	/// <summary>
	/// Uses the group controller fetched in Start, so this handler relies on Start having run.
	/// </summary>
	void OnFighterOwnerChangedHandler(EventInfo<EventArgs, object> info) {
		wareGroupController.IsEnchanting = true;
		wareGroupController.Fighter = GetFighterOwner ().SelectedFighter;
	}
	
	/// <summary>
	/// A new info is built for each click and passed to OpenView, which receives it as the view
	/// data.
	/// </summary>
	void OnClickWareEquipHandler(EventInfo<ClickWareEquipEventArgs, object> info) {
		WareBatchSelectInfo wareBatchInfo = new WareBatchSelectInfo ();
		wareBatchInfo.FighterWare = info.Args.FighterWare;
		wareBatchInfo.IsEnchanting = true;
		God.ViewManager.OpenView (ViewKeys.WARE_ENCHANTING_VIEW, wareBatchInfo);
	}

	void Start() {
		wareGroupController = wareGroupContainer.GetComponent<WareGroupController> ();
	}

	void Update() {
		if (isChanged) {
			isChanged = false;
			wareGroupController.IsEnchanting = true;
			wareGroupController.Fighter = fighter;
		}
	}

	public Fighter Fighter {
		get {
			return fighter;
		} set {
			this.fighter = value;
			this.isChanged = true;
		}
	}

	FighterOwner GetFighterOwner() {
		return God.GetDomain<FighterOwner> ();
	}
	#endregion
}
