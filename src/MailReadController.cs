/*
 * Fills the mail read panel from a Mail. UpdateMail is a coroutine: it resets the scroll, waits a
 * frame, sets title and content, and waits another frame. It then places the sender label and the
 * goods container below the content, using the content label's height. Last, it shows either the
 * close or the reward controls and fills the award icon grid.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using bralania.god.mail;
using bralania.god.common;
using bralania.god.basal;

class MailReadController : MonoBehaviour
{
	public GameObject scrollView;
	public GameObject title;
	public GameObject name;
	public GameObject content;
	public GameObject closePanelBtn;
	public GameObject getRewardBtn; 
	public GameObject line;
	public GameObject awardTip;
	public GameObject goodsAwardBg;
	public GameObject goodsContainer;
	public GameObject awardItemList;
	public GameObject goodsScrollView;
	public GameObject grid;
	public GameObject awardIns;

	private int minHeight;

	private List<GameObject> goodsAwardItemList = new List<GameObject> ();

	void Start ()
	{
		// Records the initial vertical gap between content and sender label. Later layouts use it
		// as the smallest space given to the content.
		minHeight = (int)(content.transform.localPosition.y - name.transform.localPosition.y);
	}
	
	public Mail Mail {
		get;
		private set;
	}
	
	public IEnumerator UpdateMail (Mail mail)
	{
		// Stored first so MailController can read the mail back for reward handling while the
		// coroutine is still running.
		Mail = mail;
		
		scrollView.GetComponent<UIScrollView>().ResetPosition();
		yield return null;

		GodUnityUtil.SetLabelText (title, bralania.god.mail.MailMessageProcessor.GetTitle(Mail),GodColors.GetColor(bralania.god.basal.GodColor.YELLOW),UILabel.Effect.None,GodColor.BLACK,1.5f,1.5f);
		GodUnityUtil.SetLabelText (content, bralania.god.mail.MailMessageProcessor.GetContent (mail),GodColors.GetColor(bralania.god.basal.GodColor.BLACK),UILabel.Effect.None,GodColor.BLACK,1.5f,1.5f);

		// The content label's height is read below, after this second frame pause.
		yield return null;
		
		GodUnityUtil.SetLabelText (name, "by:" + bralania.god.mail.MailMessageProcessor.GetSendName(mail),GodColors.GetColor(bralania.god.basal.GodColor.BLACK),UILabel.Effect.None,GodColor.BLACK,1.5f,1.5f);

		int minG = minHeight;
		// Uses the larger of the content height and minHeight. Example: content at y = 100,
		// minHeight 80, content height 120 gives the sender label y = 100 - 120 - 10 = -30. A
		// sender label height of 20 then puts the goods container at -30 - 20 - 10 = -60.
		if(content.GetComponent<UILabel>().height >= minG)
		{
			minG = content.GetComponent<UILabel>().height;
		}
		name.transform.localPosition = new Vector3(name.transform.localPosition.x,content.transform.localPosition.y - minG - 10);
		goodsContainer.transform.localPosition = new Vector3(goodsContainer.transform.localPosition.x,name.transform.localPosition.y - name.GetComponent<UILabel>().height - 10);

		// The close button and the reward controls are exclusive, both driven by Mail.HasAward.
		closePanelBtn.SetActive (!mail.HasAward ());
		getRewardBtn.SetActive (mail.HasAward ());
		goodsAwardBg.SetActive(mail.HasAward());
		awardTip.SetActive(mail.HasAward());
		goodsContainer.SetActive(mail.HasAward());
		// Only RESOURCES-type awards go to the award list controller. The icon grid below shows
		// every award in the appendix.
		awardItemList.GetComponent<AwardItemListController>().AwardPack = new AwardPack(mail.Appendix.GetAwardByGodItemType(GodItemType.RESOURCES));
		List<bralania.god.basal.Award> goodsAwardList = mail.Appendix.GetAwardList();

		goodsAwardItemList = GodUnityUtil.GetShowGameObjectList(awardIns,goodsAwardList.Count,goodsAwardItemList,grid,false);
		for (int i=0;i<goodsAwardList.Count;i++) {
			goodsAwardItemList[i].GetComponent<CommonIconController>().UpdateData(goodsAwardList[i]);
			goodsAwardItemList[i].transform.localScale = new Vector3(0.7f,0.7f);
			// The icons are filled in but kept hidden once the mail's appendix has been gained.
			goodsAwardItemList[i].SetActive(!Mail.IsGained);
		}

		grid.GetComponent<UIGrid>().Reposition();
		goodsScrollView.GetComponent<UIScrollView>().ResetPosition();
	}
	
	
}
