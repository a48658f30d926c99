/*
 * Shows one day of the opening-gift sign-in: the day title, progress toward that day's sign-in
 * count and the award icons. It shows a claim button until the reward is taken and a finished mark
 * after that. Claiming sends the sign's ItemID to the sign service.
 */
using System.Collections.Generic;
using bralania.god.activity;
using bralania.god.basal;
using bralania.god.common;
using bralania.god.main;
using bralania.god.server;
using UnityEngine;

internal class OpenGiftItemController : MonoBehaviour
{
	public GameObject icon;
	public GameObject grid;
	public GameObject title;
	public GameObject getAwardBtn;
	public GameObject finishIcon;
	public GameObject condition;
	public Sign Sign { get; private set; }
	private List<GameObject> itemList = new List<GameObject> ();

	private void Start ()
	{
		AddHandler ();
	}

	private void AddHandler ()
	{
		UIEventListener.Get (getAwardBtn).onClick = GetAwardHandler;
	}

	private void GetAwardHandler (GameObject obj)
	{
		if (Sign != null) {
			God.GetService<SignService> ().GetOpenServiceSignReward (Sign.ItemID);
			God.AudioManager.PlayAudio (GodAudioName.COMMON_CLICK, false);
		}
	}

	public void UpdateData (Sign sign, int totalSignNum)
	{
		Sign = sign;
		finishIcon.SetActive (Sign.Rewarded);
		getAwardBtn.SetActive (!Sign.Rewarded);
		// The button stays visible until rewarded, but it can only be clicked while CanGetAward is
		// true.
		getAwardBtn.GetComponent<UIButton> ().isEnabled = Sign.CanGetAward;
		condition.SetActive (!Sign.Rewarded);
		title.SetLabelText ("第" + sign.SignNum + "天");
		// Progress is capped at the target: with SignNum 7, a total of 3 reads "3/7" and a total
		// of 9 reads "7/7".
		condition.SetLabelText ((totalSignNum > sign.SignNum ? sign.SignNum : totalSignNum) + "/" + sign.SignNum);
		List<Award> awardList = sign.AwardPack.GetAwardList ();
		itemList = GodUnityUtil.GetShowGameObjectList (icon, awardList.Count, itemList, grid, false);
		for (int i=0; i<awardList.Count; i++) {
			CommonIconController controller = itemList [i].GetComponent<CommonIconController> ();
			controller.ShowNum = true;
			controller.SetListener (true);
			controller.UpdateData (awardList [i]);
		}
		grid.GetComponent<UIGrid> ().Reposition ();
	}
}
