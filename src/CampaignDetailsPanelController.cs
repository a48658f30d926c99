/*
 * Fills a level's detail panel from CampaignLevelsModel: the description label and a grid of enemy
 * fighters looked up through the shared CampaignOwner. Clicking a filled fighter slot opens its
 * tooltip.
 */
using UnityEngine;
using bralania.god.common;
using bralania.god.basal;
using bralania.god.main;
using bralania.god.campaign;
using bralania.god.mission;
using bralania.god.fighter;

class CampaignDetailsPanelController : MonoBehaviour
{
	public GameObject descLabel;
	public GameObject grid;
	public GameObject fighterItem;
	private CampaignLevelsModel model;
	private System.Collections.Generic.List<GameObject> fighterList;
	public CampaignLevelsModel Model 
	{ 
		get { return model; } 
		set 
		{
			model = value;
			CampaignLevelInfo info = GetOwner().GetCampaignLevelInfo(model);
			// When the owner has no info for the model, the panel keeps whatever it showed before.
			if(info != null) {
				GodUnityUtil.SetLabelText(descLabel, info.GetLevelDesc(), UILabel.Effect.Shadow);
				System.Collections.Generic.List<FighterModel> fightList = info.GetMonsterList();
				// The slot count is rounded up to an even number, so 3 monsters give (3+1)/2*2 = 4
				// slots.
				fighterList = GodUnityUtil.GetShowGameObjectList(fighterItem, (fightList.Count + 1) / 2 * 2, fighterList, grid);
				grid.GetComponent<UIGrid>().Reposition();

				// Every slot is cleared first, so a slot left without a monster shows blank and
				// has a null Model.
				foreach(GameObject monster in fighterList) {
						monster.GetComponent<CampaignFighterItemController>().Reset();
				}
				int index = 0;
				// Each pair is placed in swapped order. i=0 goes to slot 1, i=1 to slot 0, i=2 to
				// slot 3 and i=3 to slot 2. With 3 monsters, slot 2 stays empty.
				for(int i=0; i<fightList.Count; i++) {
					if(i%2 == 0) {
						index = i+1;
					}
					else {
						index --;
					}
					CampaignFighterItemController controller = fighterList[index].GetComponent<CampaignFighterItemController>();
					controller.UpdateByData(fightList[i]);
					UIEventListener.Get(fighterList[index]).onClick = OnClickFighterHandler;
				}
			}
		}
	}

	private void OnClickFighterHandler(GameObject obj)
	{
		FighterModel fighterModel = obj.GetComponent<CampaignFighterItemController>().Model;
		// Cleared slots have no model, so clicks on them are ignored.
		if(fighterModel != null) {
			God.AudioManager.PlayAudio(GodAudioName.COMMON_CLICK);
			ToolTipsManager.GetInstance().ShowFighterTips(fighterModel);
		}
	}

	private CampaignOwner GetOwner()
	{
		return DomainUtil.CampaignOwner;
	}

}
