/// <summary>
/// Ware left panel controller.
/// </summary>
using System.Collections.Generic;
using UnityEngine;
using bralania.god.common;
using bralania.god.fighter;
using bralania.god.main;

	/// <summary>
	/// Shows one grid item per fighter and keeps the owner's SelectedFighter in step with the item
	/// the player picks; the grid is rebuilt in Update after FighterList is assigned.
	/// </summary>
	class WareLeftPanelController : MonoBehaviour
	{
		public GameObject grid;
		public GameObject figherItem;
		
		private List<GameObject> itemList;
		private List<Fighter> fighterList;
		/// <summary>
		/// Set by the FighterList setter and cleared in Update, so several assignments within one
		/// frame cause a single rebuild that uses the latest list.
		/// </summary>
		private bool isChanged;
		
		private UIGrid uiGrid;
				
		void Start ()
		{
			uiGrid = grid.GetComponent<UIGrid>();
		}
		
		void Update ()
		{
			if (isChanged){
				isChanged = false;
				
				// Whenever the list is replaced, the first fighter becomes the selected one, which
				// matches the select icon shown only on item 0 below.
				GetFighterOwner().SelectedFighter = fighterList[0];
				// The returned list must hold at least fighterList.Count items, because the loop
				// below indexes it by fighter position.
				itemList = GodUnityUtil.GetShowGameObjectList(figherItem, fighterList.Count, itemList, grid, false);
				uiGrid.Reposition();
				
				for (int i = 0; i < fighterList.Count; i ++){									
					WareFighterItemController controller = itemList[i].GetComponent<WareFighterItemController>();				
					controller.UpdateByData(fighterList[i]);
					
					if (i == 0){
						controller.ShowSelectIcon(true);
					}
					else {
						controller.ShowSelectIcon(false);
					}
					
					// The handler is assigned rather than added, so repeated rebuilds that reuse
					// an item do not stack click handlers.
					UIEventListener.Get (itemList[i]).onClick = OnClickItemHandler;
				}
			}
		}		
		
		public List<Fighter> FighterList {
			set {
				this.fighterList = value;
				this.isChanged = true;
			}
			get {
				return fighterList;	
			}
		}
		
		public void UpdateFighter (Fighter selectFigther){
			// Each row is refreshed from the fighter its own controller already holds, so changes
			// to those fighters appear without rebuilding the grid.
			for (int i = 0; i < FighterList.Count; i ++){						
				WareFighterItemController controller = itemList[i].GetComponent<WareFighterItemController>();
				Fighter fighter = controller.Fighter;
				controller.UpdateByData(fighter);
			}
		}
		
		private void OnClickItemHandler (GameObject obj){		
			// All icons are cleared first and then only the clicked one is shown, so exactly one
			// item looks selected.
			for (int i = 0; i < FighterList.Count; i ++){									
				itemList[i].GetComponent<WareFighterItemController>().ShowSelectIcon(false);
			}
		
			WareFighterItemController fighterItemController = obj.GetComponent<WareFighterItemController>();
			fighterItemController.ShowSelectIcon(true);		
			
			GetFighterOwner().SelectedFighter = fighterItemController.Fighter;
			FighterAudioUtil.PlaySelectAudio(fighterItemController.Fighter);
		}
		
		private FighterOwner GetFighterOwner (){
			return DomainUtil.FighterOwner;	
		}
	}
