/*
 * Lists every ware candidate of a FighterWare as a grid of WearWareItemController rows. Assigning
 * FighterWare, or any onGoodsChanged package event while the panel is enabled, sets a dirty flag.
 * The next Update then resets the scroll view and rebinds the rows. The close button closes the
 * view and fires onClosedGetWay.
 */
using System;
using System.Collections.Generic;
using bralania.core;
using bralania.god.basal;
using bralania.god.common;
using bralania.god.main;
using bralania.god.ware;

class WearWarePanelController
	: UnityEngine.MonoBehaviour
{    	
	public FighterWare FighterWare {
		get {
			return fighterWare;
		}
		set {
			fighterWare = value;
			IsChanged = true;
		}
	}
	#region typeof BindingParam: UnityEngine.GameObject
	public UnityEngine.GameObject closeBtn;
	public UnityEngine.GameObject wearWareItem;
	public UnityEngine.GameObject wareGrid;
	public UnityEngine.GameObject scrollView;
	public UnityEngine.GameObject descLabel;
	#endregion
	
	FighterWare fighterWare;
	List<UnityEngine.GameObject> itemList;
	/// <summary>
	/// Dirty flag shared by the FighterWare setter and the goods-changed handler; Update clears it
	/// before rebuilding.
	/// </summary>
	bool IsChanged { get; set; }
	#region Mono
	
	void Start ()
	{
		// Sets the fixed yellow shadowed hint, which warns that a worn ware cannot be swapped or
		// removed.
		GodUnityUtil.SetLabelText (descLabel, "神器穿戴后不可更换及卸下哦！", GodColor.YELLOW, UILabel.Effect.Shadow);
	}
	
	void OnEnable ()
	{
		UIEventListener.Get (closeBtn).onClick = OnClickCloseHandler;
		
		// Subscribed on enable and removed on disable, so a hidden panel gets no package callbacks
		// and re-enabling does not leave a stale handler.
		PackageEventsEX.GetPackageEvents (God.Context).onGoodsChanged.Add (OnGoodsChangedHandler);
	}
	
	void OnDisable ()
	{
		PackageEventsEX.GetPackageEvents (God.Context).onGoodsChanged.Remove (OnGoodsChangedHandler);
	}
	
	void OnGoodsChangedHandler (EventInfo<EventArgs,object> info)
	{
		IsChanged = true;
	}
	
	void OnClickCloseHandler (UnityEngine.GameObject obj)
	{	
		God.AudioManager.PlayAudio (GodAudioName.COMMON_CLOSEUI, false);
		
		God.ViewManager.CloseView (ViewKeys.WEARWAREBOX_VIEW);
		
		WareEventsEX.GetWareEvents (God.Context).onClosedGetWay.Trigger (this, null);
	}
	
	void Update ()
	{
		if (IsChanged) {	
			IsChanged = false;
			// Resetting the clip offset and the local position together scrolls the list back to
			// its start before the rows change.
			scrollView.GetComponent<UIPanel> ().clipOffset = UnityEngine.Vector2.zero;
			scrollView.transform.localPosition = UnityEngine.Vector3.zero;
			var wareInfoList = FighterWare.GetWareInfoList ();
			// Reuses the existing row objects where it can and returns the list the loop below
			// indexes up to wareInfoList.Count.
			itemList = GodUnityUtil.GetShowGameObjectList (wearWareItem, wareInfoList.Count, itemList, wareGrid, false);
			wareGrid.GetComponent<UIGrid> ().Reposition ();
			for (int i = 0; i < wareInfoList.Count; i++) {
				// Each row redraws itself on its own next Update after this assignment.
				itemList [i].GetComponent<WearWareItemController> ().WareInfo = wareInfoList [i];
			}
		}
	}

	#endregion
}
