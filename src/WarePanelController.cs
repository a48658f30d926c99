/// <summary>
/// Ware panel controller.
/// </summary>
using System.Collections.Generic;
using UnityEngine;
using bralania.core;
using bralania.god.common;
using bralania.god.fighter;
using bralania.god.main;
using bralania.god.server;
using bralania.god.ware;
using bralania.god.basal;


	/// <summary>
	/// Connects the fighter list on the left with the detail panel on the right. When IsChanged is
	/// set, it pushes the owner's lord and general fighters to the left panel, and it sends ware
	/// wear requests to WareService.
	/// </summary>
	class WarePanelController : MonoBehaviour {	
		public GameObject backBtn;
		public GameObject leftContainer;
		public GameObject rightContainer;
		
		private WareLeftPanelController wareLeftPanelController;
		private WareRightPanelController wareRightPanelController;
		
		void Start () {
			wareLeftPanelController = leftContainer.GetComponent<WareLeftPanelController>();
			wareRightPanelController = rightContainer.GetComponent<WareRightPanelController>();
		}
		
		void Update () {
			if (IsChanged){
				// The flag is cleared before the push so that each external set causes one
				// assignment, and FighterList queries the owner again every time.
				IsChanged = false;
				wareLeftPanelController.FighterList = FighterList;
			}
		}
		
		public bool IsChanged {
			get;
			set;
		}
				
		private List<Fighter> FighterList	{
			get {
				// Only fighters of type LORD and GENERAL are listed.
				List<Fighter> fighterList = GetFighterOwner().GetFighterList(new FighterType[]{FighterType.LORD, FighterType.GENERAL});
				return fighterList;
			}
		}
		
		private Fighter Fighter	{
			get {
				return GetFighterOwner().SelectedFighter;
			}
		}
		
		private void OnEnable (){
			UIEventListener.Get (backBtn).onClick = OnClickBackBtnHandler;		
			// Each subscription here is paired with a Remove in OnDisable, so a hidden view
			// receives no events and re-enabling does not add the handlers twice.
			WareEventsEX.GetWareEvents(God.Context).onWearWare.Add(OnWearWareHandler);
			FighterEventsEX.GetFighterEvents(God.Context).onFighterOwnerChanged.Add(OnFighterOwnerChangedHandler);			
		}
		
		private void OnDisable (){
			FighterAvatarManager.GetIns().DisposeAvatar("Ware");
			WareEventsEX.GetWareEvents(God.Context).onWearWare.Remove(OnWearWareHandler);
			FighterEventsEX.GetFighterEvents(God.Context).onFighterOwnerChanged.Remove(OnFighterOwnerChangedHandler);
		}
		
		private void OnFighterOwnerChangedHandler (EventInfo<System.EventArgs, object> info){
			// When the owner changes, for example when the left panel sets SelectedFighter, the
			// right panel is given the owner's currently selected fighter.
			wareRightPanelController.Fighter = Fighter;
		}
		
		private void OnWearWareHandler (bralania.core.EventInfo<GetWareInfoEventArgs, object> info){			
			// Kept so the success callback can pass the same ware info on in onWearWareSucc.
			Info = info.Args.WareInfo;
			
			// If another fighter already wears the ware, it is transferred from that fighter to
			// the selected one. Otherwise it is put on using the ware's model item ID.
			if (Info.WearFighter != null){
				God.GetService<WareService>().Transfer(((Item)Info.WearFighter).ID, Info.WareItemID, ((Item)Fighter).ID, WearWareSuccessCallback);
			}
			else{
				God.GetService<WareService>().PutOn(((Item)Fighter).ID, Info.WareItemID, Info.GetModel().ItemID, WearWareSuccessCallback);
			}
		}	
		
		private WareInfo Info {
			get;
			set;
		}		
		
		private void WearWareSuccessCallback (GodResponse response){
			// On failure nothing happens and the wear box stays open.
			if (response.Succeed){
				God.ViewManager.CloseView(ViewKeys.WEARWAREBOX_VIEW);
				God.AudioManager.PlayAudio (GodAudioName.COMMON_WEAR, false);
				WareEventsEX.GetWareEvents(God.Context).onWearWareSucc.Trigger(this, GetWareInfoEventArgs.Create(Info));
				wareLeftPanelController.UpdateFighter(Fighter);
			}
		}
		
		private void OnClickBackBtnHandler (GameObject obj){
			God.AudioManager.PlayAudio(GodAudioName.COMMON_RETURN, false);
			God.ViewManager.CloseView(ViewKeys.WARE_VIEW);
		}
		
		private FighterOwner GetFighterOwner (){
			return God.GetDomain<FighterOwner>();
		}
	}
