/*
 * Displays one WareInfo as a row in the ware-wearing list. Assigning WareInfo only sets the
 * IsChanged flag, and the next Update redraws the row from it. The redraw sets the name with
 * count, the description, the icon, the wearer's name, and whether the wear button or the get-way
 * button is shown. Clicking either button raises a ware event that carries the WareInfo shown at
 * that moment.
 */
using bralania.god.basal;
using bralania.god.common;
using bralania.god.main;

internal class WearWareItemController
	: UnityEngine.MonoBehaviour
{
	#region typeof BindingParam: UnityEngine.GameObject
	public UnityEngine.GameObject nameLabel;
	public UnityEngine.GameObject wearBtn;
	public UnityEngine.GameObject getWayBtn;
	public UnityEngine.GameObject descLabel;
	public UnityEngine.GameObject wareIcon;
	public UnityEngine.GameObject nameBg;
	public UnityEngine.GameObject generalNameLabel;
	#endregion
	
	WareIconController controller;
	
	bralania.god.ware.WareInfo wareInfo;
	
	/// <summary>
	/// Dirty flag set by the WareInfo setter and cleared in Update, so each assignment causes
	/// exactly one redraw on Unity's main loop.
	/// </summary>
	public bool IsChanged { get; private set; }
	UIWidget nameBgUIW;
	UILabel nameLabelUIL;
	#region Mono

	/// <summary>
	/// Caches the NGUI components used by Update, so the bindings must be assigned in the editor
	/// before the row is shown.
	/// </summary>
	void Start ()
	{
		AddHandler ();
		
		controller = wareIcon.GetComponent<WareIconController> ();
		
		nameBgUIW = nameBg.GetComponent<UIWidget> ();
		
		nameLabelUIL = nameLabel.GetComponent<UILabel> ();
	}

	void AddHandler ()
	{	
		UIEventListener.Get (wearBtn).onClick = OnClickWareBtnHandler;
		
		UIEventListener.Get (getWayBtn).onClick = OnClickGetWayBtnHandler;
	}

	void OnClickGetWayBtnHandler (UnityEngine.GameObject obj)
	{	
		God.AudioManager.PlayAudio (GodAudioName.COMMON_CLICK, false);
		
		WareEventsEX.GetWareEvents (God.Context).onOpendGetWay.Trigger (this, GetWareInfoEventArgs.Create (WareInfo));
	}

	/// <summary>
	/// Unlike the get-way handler, this plays no click sound; it only raises onWearWare with the
	/// current WareInfo.
	/// </summary>
	void OnClickWareBtnHandler (UnityEngine.GameObject obj)
	{
		WareEventsEX.GetWareEvents (God.Context).onWearWare.Trigger (this, GetWareInfoEventArgs.Create (WareInfo));
	}

	void Update ()
	{
		if (IsChanged) {	
			IsChanged = false;
			
			// These two calls use the same CanWear value, so exactly one of the two buttons is
			// visible.
			wearBtn.SetActive (WareInfo.CanWear);
			
			getWayBtn.SetActive (!WareInfo.CanWear);
			
			controller.WareInfo = WareInfo;
			
			GodUnityUtil.SetLabelText (nameLabel, WareInfo.GetModel ().Name + " x" + WareInfo.Number, UILabel.Effect.Shadow);

			// The background follows the label width plus 18 pixels of padding, e.g. a label 100
			// wide gives a background 118 wide; this runs after the name text is written.
			nameBgUIW.width = nameLabelUIL.width + 18;
			
			GodUnityUtil.SetLabelText (descLabel, WareInfo.GetModel ().Desc, UILabel.Effect.Shadow);
			
			if (WareInfo.WearFighter != null) {
				var wearFighter = WareInfo.WearFighter;
				var fighterQuality = wearFighter.Quality;
				GodUnityUtil.SetLabelText (generalNameLabel, wearFighter.Name, fighterQuality.GetGodColor (), UILabel.Effect.Shadow);
				
			} else {
				// Clearing to an empty string stops a reused row from keeping the previous
				// wearer's name.
				GodUnityUtil.SetLabelText (generalNameLabel, string.Empty, UILabel.Effect.Shadow);
			}
		}
	}

	#endregion
	
	public bralania.god.ware.WareInfo WareInfo {
		get {
			return wareInfo;
		}
		set {
			wareInfo = value;
			IsChanged = true;
		}
	}
}
