/*
 * Drives the right side of the ware view. It holds the fighter to show and hands it to four
 * sub-panels for wearing, strengthening, enchanting and star upgrading. Setting Fighter flags a
 * refresh, and Update then pushes the fighter to all four panels. A ware onUpdate event does the
 * same push at once. Each tab handler moves and recolours its label according to its toggle state
 * and, when the toggle is on, feeds the fighter to that tab's panel.
 */
using bralania.core;
using bralania.god;
using bralania.god.basal;
using bralania.god.common;
using bralania.god.fighter;
using bralania.god.main;
using bralania.god.ware;
using UnityEngine;

	class WareRightPanelController : MonoBehaviour {
		public GameObject wearBtn;
		public GameObject strengthenBtn;
		public GameObject enchantingBtn;
		public GameObject upgradeStarBtn;
		public GameObject wareWearPanel;
		public GameObject wareStrengthPanel;
		public GameObject wareEnchantingPanel;
		public GameObject wareUpgradeStarPanel;
		private Fighter fighter;
		private bool isChanged;		
		private WareWearInfoPanelController wareWearInfoPanelCon;
		private WareStrengthenPanelController wareStrengthenPanelCon;
		private WareEnchantingPanelController wareEnchantingPanelCon;
		private WareUpgradeStarPanelController wareUpgradeStarPanelCon;
		
		/// <summary>
		/// Unity runs Awake before OnEnable, so the four controllers are already cached when
		/// OnEnable or an early SetData call uses them.
		/// </summary>
		void Awake () {
			wareWearInfoPanelCon = wareWearPanel.GetComponent<WareWearInfoPanelController>();
			wareStrengthenPanelCon = wareStrengthPanel.GetComponent<WareStrengthenPanelController>();
			wareEnchantingPanelCon = wareEnchantingPanel.GetComponent<WareEnchantingPanelController>();
			wareUpgradeStarPanelCon = wareUpgradeStarPanel.GetComponent<WareUpgradeStarPanelController>();
		}
		
		void OnEnable (){
			// Every time the panel is enabled, the wear tab is selected again, whatever tab was
			// open before.
			RestTab ();
			WareEventsEX.GetWareEvents(God.Context).onUpdate.Add(OnUpdateHandler);
		}

		private void RestTab ()		{
			GodTabManager.Get().SelectTab (GodTabType.WARE, GodTabItemType.WEAR);
		}

		void OnDisable (){
			WareEventsEX.GetWareEvents(God.Context).onUpdate.Remove(OnUpdateHandler);
		}
		
		public void OnClickWearBtnHandler (GameObject obj){			
			Vector3 localPos = obj.transform.localPosition; 
			UILabel labelCpt = obj.GetComponent<UILabel>();
			
			// When this tab's toggle is on, the label moves to x = 2, is highlighted, and this
			// tab's panel receives the fighter. When it is off, the label returns to x = -8 in
			// white.
			if (GodUnityUtil.GetUIToggle(wearBtn).value){
				localPos.x = 2;
				labelCpt.color = GodColors.GetColor(GodColor.PALE_WHITE);
				wareWearInfoPanelCon.Fighter = Fighter;
			}
			else {
				localPos.x = -8;
				labelCpt.color = Color.white;
			}
			
			obj.transform.localPosition = localPos;
		}
		
		public void OnClickStrengthenBtnHandler (GameObject obj){
			Vector3 localPos = obj.transform.localPosition;
			UILabel labelCpt = obj.GetComponent<UILabel>();
			
			if (GodUnityUtil.GetUIToggle(strengthenBtn).value){
				localPos.x = 2;
				labelCpt.color = GodColors.GetColor(GodColor.PALE_WHITE);
				wareStrengthenPanelCon.Fighter = Fighter;
			}
			else {
				localPos.x = -8;
				labelCpt.color = Color.white;
			}
			
			obj.transform.localPosition = localPos;
		}
			
		public void OnClickEnchantingBtnHandler (GameObject obj){
			Vector3 localPos = obj.transform.localPosition;
			UILabel labelCpt = obj.GetComponent<UILabel>();
			
			if (GodUnityUtil.GetUIToggle(enchantingBtn).value){
				localPos.x = 2;
				labelCpt.color = GodColors.GetColor(GodColor.PALE_WHITE);
				wareEnchantingPanelCon.Fighter = Fighter;
			}
			else {
				localPos.x = -8;
				labelCpt.color = Color.white;
			}
			
			obj.transform.localPosition = localPos;
		}
		
		public void OnClickUpgradeStarBtnHandler (GameObject obj){
			Vector3 localPos = obj.transform.localPosition;
			UILabel labelCpt = obj.GetComponent<UILabel>();
			
			if (GodUnityUtil.GetUIToggle (upgradeStarBtn).value){
				localPos.x = 2;
				// This tab highlights in yellow, while the other three tabs use PALE_WHITE.
				labelCpt.color = Color.yellow;
				wareUpgradeStarPanelCon.Fighter = Fighter;
			}
			else {
				localPos.x = -8;
				labelCpt.color = Color.white;
			}
			
			obj.transform.localPosition = localPos;
		}
		
				
		private void OnUpdateHandler(EventInfo<System.EventArgs, object> info){
				// Unlike the Fighter setter, the event pushes the current fighter to the panels
				// immediately instead of waiting for Update.
				SetData(Fighter);
		}
		
		void Update () {
			if (isChanged){
				isChanged = false;
				SetData(Fighter);
			}
		}
		
		public Fighter Fighter {
			set {
				this.fighter = value;
				// The flag defers the push to the next Update, so several sets within one frame
				// result in one push of the last value.
				this.isChanged = true;
			}
			get {
				return fighter;
			}
		}
		
		/// <summary>
		/// All four panels receive the fighter regardless of which tab is selected, so switching
		/// tabs later shows current data.
		/// </summary>
		private void SetData (Fighter fighter){
				wareWearInfoPanelCon.Fighter = fighter;
				wareStrengthenPanelCon.Fighter = fighter;
				wareEnchantingPanelCon.Fighter = fighter;
				wareUpgradeStarPanelCon.Fighter = fighter;
		}
	}
