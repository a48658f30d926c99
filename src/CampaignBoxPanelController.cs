/*
 * Fills the reward-box view for one chapter when CampaignChapter is assigned. It adds up the stars
 * earned on boss levels, shows them against the chapter total, and creates and configures one
 * CampaignBoxItemController per box. The close button plays a sound and closes the view.
 */
using UnityEngine;
using bralania.god.common;
using bralania.god.basal;
using bralania.god.main;
using bralania.god.campaign;
using bralania.god.mission;

class CampaignBoxPanelController : MonoBehaviour
{
	public GameObject closeBtn;
	public GameObject starNumLabel;
	public GameObject itemGrid;
	public GameObject item;
	private System.Collections.Generic.List<GameObject> itemList;
	private CampaignChapter campaignChapter;
	void Start ()
	{
		UIEventListener.Get(closeBtn).onClick = OnClickCloseBtnHandler;
	}

	private void OnClickCloseBtnHandler(GameObject obj)
	{
		God.AudioManager.PlayAudio(GodAudioName.COMMON_CLOSEUI);
		God.ViewManager.CloseView(ViewKeys.CAMPAIGN_BOX_VIEW);
	}

	public CampaignChapter CampaignChapter 
	{ 
		get { return campaignChapter; } 
		set
		{
			campaignChapter = value;
			int starNum  = 0;
			int amount = campaignChapter.GetTotalStarNum();
			System.Collections.Generic.List<CampaignChapterBoxInfo> boxInfoList = campaignChapter.GetCampaignBoxInfoList();
			System.Collections.Generic.List<CampaignLevelInfo> infoList = campaignChapter.GetCampaignLevelInfoList();
			// Only boss levels count here, so boss levels with 3 and 2 stars give 5, whatever the
			// other levels earned.
			foreach(CampaignLevelInfo levelInfo in infoList) {
				if(levelInfo.IsBoss() == true) {
					starNum += levelInfo.GetStarNum();
				}
			}
			GodUnityUtil.SetLabelText(starNumLabel, starNum+"/"+amount, GodColor.YELLOW, UILabel.Effect.Shadow);

			itemList = GodUnityUtil.GetShowGameObjectList(item, boxInfoList.Count, itemList, itemGrid);
			itemGrid.GetComponent<UIGrid>().Reposition();
			// The box info is assigned after the star counts because its setter reads them, and
			// CampaignChapter is set last.
			for(int i=0; i<boxInfoList.Count; i++) {
				CampaignBoxItemController controller = itemList[i].GetComponent<CampaignBoxItemController>();
				controller.Index = i;
				controller.CurStarNum = starNum;
				// GetCurBoxStarNumList is read in parallel with boxInfoList, so it needs at least
				// as many entries.
				controller.CurBoxStarNum = campaignChapter.GetCurBoxStarNumList()[i];
				controller.CampaignChapterBoxInfo = boxInfoList[i];
				controller.CampaignChapter = campaignChapter;
			}

		}
	}
}
