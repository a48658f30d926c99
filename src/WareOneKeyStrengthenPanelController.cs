/*
 * Shows the outcome of a one-key strengthen. SetData stores the ware item ID and flags a refresh.
 * On the next frame, Update reads the WareOneKeyStrengthenResult domain, writes one coloured line
 * per strengthen result into the label, and may set a closing message in descLabel. The sure
 * button closes the pop box and navigates back.
 */
using bralania.god.basal;
using bralania.god.common;
using bralania.god.ware;
using bralania.god.main;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

	class WareOneKeyStrengthenPanelController : MonoBehaviour {
		public GameObject label;
		public GameObject sureBtn;
		public GameObject descLabel;
		public GameObject scrollView;
		
		private int wareItemID;
		private bool isChanged;
		
		private UIScrollView uiScrollView;
		
		void Start (){
			UIEventListener.Get (sureBtn).onClick = OnClickSureBtnHandler;
			uiScrollView = scrollView.GetComponent<UIScrollView>();
		}
		
		private void OnClickSureBtnHandler (GameObject obj){
			God.AudioManager.PlayAudio (GodAudioName.COMMON_CLICK, false);
			// The pop-box close event is raised with argument 1 before navigating back from this
			// view.
			MainEventsEx.GetMainEvents(God.Context).onRequestPopBoxClose.Trigger(this, RequestPopBoxCloseArgs.Create(1));
			God.AS.Back(gameObject);
		}
		
		void Update (){
			if (isChanged){
				isChanged = false;				
				// The scroll view is reset so the newly written text starts at the top.
				uiScrollView.ResetPosition();				
				
				WareOneKeyStrengthenResult resut = God.GetDomain<WareOneKeyStrengthenResult>();
				List<WareStrengthenResult> resutList = resut.WareStrengthenResultList;
				int resutListLength = resutList.Count;
				StringBuilder sb = new StringBuilder();
				
				// The loop is 1-based so that i == resutListLength marks the last entry, which
				// gets no trailing newline; three results give three lines joined by two newlines.
				for (int i = 1; i <= resutListLength; i ++){
					// Each line shows the expected value of the first resource demand, the number
					// of strengthen steps, and the reached level with a suffix, all in yellow
					// inside white text.
					string moneyStr = GodUnityUtil.GetAndSetColorStr(resutList[i -1].StrengthenResult.GetFirstResourceDemandResult().GetExpectValue().ToString(), GodColor.YELLOW);	
					string upLevelStr = GodUnityUtil.GetAndSetColorStr(resutList[i -1].UpLevel.ToString(), GodColor.YELLOW);			
					string nowLever = GodUnityUtil.GetAndSetColorStr(resutList[i -1].Level.ToString() + "级", GodColor.YELLOW);		
					
					if (i == resutListLength){
						sb.Append(string.Format(GodUnityUtil.GetAndSetColorStr("消耗{0}金币,强化{1}次,强化至{2}", GodColor.WHITE), moneyStr, upLevelStr, nowLever));
					}
					else {
						sb.Append(string.Format(GodUnityUtil.GetAndSetColorStr("消耗{0}金币,强化{1}次,强化至{2}\n", GodColor.WHITE), moneyStr, upLevelStr, nowLever));
					}
				}	
				
				GodUnityUtil.SetLabelText(label, sb.ToString(), UILabel.Effect.Shadow);						
				
				FighterWare fighterWare = resut.Figther.GetWareByItemID(wareItemID);
				
				// This check and the coin check below both run. If both hold, the coin message
				// wins because it is written last.
				if (fighterWare.Ware.IsMaxStrLevel()){
					GodUnityUtil.SetLabelText(descLabel, "已达到强化上限,一键强化结束", GodColor.GREEN, UILabel.Effect.Shadow);
				}
								
				int coinNumber = GetResourceOwner().GetResourceByType(ResourcesType.COIN).Number;
						
				// Compares the cost of strengthening from the ware's current StrLevel with the
				// coins the player holds.
				if (fighterWare.WareModel.GetStrengthenCost(fighterWare.Ware.StrLevel) > coinNumber){
					GodUnityUtil.SetLabelText(descLabel, "金币不足,一键强化结束", GodColor.RED, UILabel.Effect.Shadow);
				}
			}
		}
		
		public void SetData (int wareItemID){
			this.wareItemID = wareItemID;
			this.isChanged = true;
		}
		
		private ResourceOwner GetResourceOwner (){
			return God.GetDomain<ResourceOwner>();
		}
	}
