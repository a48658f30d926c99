/*
 * Shows one star-threshold reward box of a campaign chapter and lets the player claim it.
 * CampaignBoxPanelController sets Index, CurStarNum and CurBoxStarNum before it assigns
 * CampaignChapterBoxInfo. That setter reads those values to pick the colour theme, build the digit
 * sprites and choose which of gain, gainBtn and unGain to show. CampaignChapter is set last and is
 * read when the claim button is clicked. A successful claim marks the box gained in the shared
 * CampaignOwner, updates the stored tip flag and broadcasts it.
 */
using UnityEngine;
using bralania.god.basal;
using bralania.god.campaign;
using bralania.god.main;
using bralania.god.common;
using bralania.god.server;
using System;
using contentTip = bralania.god.contentTip;

class CampaignBoxItemController : MonoBehaviour
{
	public GameObject descImg;
	public GameObject gain;
	public GameObject unGain;
	public GameObject gainBtn;
	public GameObject awardGrid;
	public GameObject awardItem;
	public GameObject numImg;
	public GameObject numGrid;
	/// <summary>
	/// These lists hold what GodUnityUtil.GetShowGameObjectList returned last time and are passed
	/// back into the next call on each refresh.
	/// </summary>
	private System.Collections.Generic.List<GameObject> itemList;
	private System.Collections.Generic.List<GameObject> numItemList;
	private CampaignChapterBoxInfo campaignChapterBoxInfo;
   
	void Start ()
    {
        UIEventListener.Get(gainBtn).onClick = OnClickGainBtnHandler;
    }

	private void OnClickGainBtnHandler(GameObject obj)
	{
		God.AudioManager.PlayAudio(GodAudioName.COMMON_RECEIVE);

		// A chapter that is neither normal nor elite keeps whatever CampaignType was chosen
		// before, which is the enum's default on the first click.
		if(CampaignChapter.IsNormal() == true) {
			CampaignType = CampaignType.NORMAL;
		}
		else if(CampaignChapter.IsElite() == true) {
			CampaignType = CampaignType.ELITE;
		}

		// The request carries the campaign type, chapter number and the box's action ID, and its
		// result arrives in GainAwardBoxCallback.
		God.GetService<CampaignService> ().GainAwardBox((int)CampaignType, CampaignChapter.ChapterNum, 
		                                                 CampaignChapterBoxInfo.BoxActionID, GainAwardBoxCallback);
	}

    private void GainAwardBoxCallback(GodResponse response)
    {
        // On failure nothing changes, so the claim button stays visible.
        if (response.Succeed == true)
        {
			MissionUtil.ShowGoodsReward(new AwardPack(campaignChapterBoxInfo.AwardList));
			gainBtn.SetActive (false);
			gain.SetActive (true);

			// The owner's cached box list is indexed by this item's Index, which matches the box
			// order the panel used. It is updated only if the owner holds the chapter.
			if(GetOwner().HasChapter(CampaignType, CampaignChapter.ChapterNum) == true) {
				GetOwner().GetCampaignChapter(CampaignType, CampaignChapter.ChapterNum).GetCampaignBoxInfoList()[CampaignChapterBoxInfo.Index].Gained = true;
			}

			bool match = GetOwner().HasCurrCampaignBoxAwardGained();
			// The stored flag is rewritten only when it differs from the current tip state, but
			// the tip event below fires either way.
			if(contentTip.GodContentTipTypes.IsShowTip(contentTip.ContentTipType.CAMPAIGN_BOX_NORMAL) != match) {
				God.LocalData.SetString(Enums.GetName(contentTip.ContentTipType.CAMPAIGN_BOX_NORMAL), match.ToString());
			}
			
			ContentTipEventsEx.GetContentTipEvents(God.Context).onContentTip.Trigger(this, 
			                                                                             ContentTipEventArgs.Create(contentTip.ContentTipType.CAMPAIGN_BOX_NORMAL, match));
        }
    }

	private CampaignOwner GetOwner()
	{
		return DomainUtil.CampaignOwner;
	}

	public CampaignChapterBoxInfo CampaignChapterBoxInfo 
	{
		get { return campaignChapterBoxInfo; }
		set 
		{
			campaignChapterBoxInfo = value;

			// The star threshold is drawn one sprite per digit, so 15 becomes two sprites,
			// "green1" and "green5", when Index is 0.
			string numStr = CurBoxStarNum.ToString();
			numItemList = GodUnityUtil.GetShowGameObjectList(numImg, numStr.Length, numItemList, numGrid);
			numGrid.GetComponent<UIGrid>().Reposition();
			// Index 0, 1 and 2 select the green, blue and gold themes. Any other index leaves the
			// sprite names unchanged.
			switch (Index)
			{
				case 0:
					for (int i = 0; i < numStr.Length; i++)
					{
						UISprite sprite = numItemList[i].GetComponent<UISprite>();
						sprite.spriteName = "green" + (numStr.Substring(i, 1));
					}
					descImg.GetComponent<UISprite>().spriteName = "green";
					break;
				case 1:
					for (int i = 0; i < numStr.Length; i++)
					{
						UISprite sprite = numItemList[i].GetComponent<UISprite>();
						sprite.spriteName = "blue" + (numStr.Substring(i, 1));
					}
					descImg.GetComponent<UISprite>().spriteName = "blue";
					break;
				case 2:
					for (int i = 0; i < numStr.Length; i++)
					{
						UISprite sprite = numItemList[i].GetComponent<UISprite>();
						sprite.spriteName = "gold" + (numStr.Substring(i, 1));
					}
					descImg.GetComponent<UISprite>().spriteName = "gold";
					break;
			}

			// With CurStarNum 12 and CurBoxStarNum 15, IsMatch is false and only unGain shows. At
			// 15 or more, gain shows if the box was already claimed and gainBtn shows if it was
			// not.
			gain.SetActive(campaignChapterBoxInfo.Gained && IsMatch());
            gainBtn.SetActive(campaignChapterBoxInfo.Gained == false && IsMatch());
            unGain.SetActive(IsMatch() == false);

			itemList = GodUnityUtil.GetShowGameObjectList(awardItem, campaignChapterBoxInfo.AwardList.Count, itemList, awardGrid);
			for (int i = 0; i < campaignChapterBoxInfo.AwardList.Count; i++)
			{
				PackageIconController controller = itemList[i].GetComponent<PackageIconController>();
				Award award = campaignChapterBoxInfo.AwardList[i];
                controller.SetIcon(award.ItemID);
                controller.SetNum(award.Num.ToString(),GodColor.WHITE);
                UIEventListener.Get(itemList[i]).onClick = OnClickItemHandler;
			}
			awardGrid.GetComponent<UIGrid>().Reposition();
		}
	}

    private void OnClickItemHandler(GameObject obj)
    {
        ToolTipsManager.GetInstance().ShowTips(obj.GetComponent<PackageIconController>().ItemID);
    }

	private bool IsMatch() 
	{
		return CurStarNum >= CurBoxStarNum;
	}
	public int CurStarNum
	{
		get;
		set;
	}

	public int CurBoxStarNum
	{
		get;
		set;
	}

	public CampaignChapter CampaignChapter
	{
		get;
		set;
	}

	/// <summary>
	/// Assigned only in the click handler, and reused by the callback to find the chapter.
	/// </summary>
	public CampaignType CampaignType
	{
		get;
		private set;
	}

	public int Index
	{
		get;
		set;
	}
}
