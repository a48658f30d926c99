/*
 * One cell of the sign-in calendar. Clicking the cell, its icon or its button all go through
 * ClickHandler. A claimable sign loads the award popup; otherwise a tooltip says which sign-in of
 * the month unlocks the first award. The guide's OPEN_SIGN_VIEW operation clicks only the cell
 * holding the first sign in the owner's list. Rewarded cells are greyed.
 */
using bralania.god.activity;
using bralania.god.basal;
using bralania.god.common;
using bralania.god.main;
using UnityEngine;

internal class SignItemController : MonoBehaviour
{

	public GameObject finishIcon;
	public GameObject getAwardBtn;
	public GameObject vip;
	public GameObject commonIcon;

	public Sign Sign { get; private set; }

	private void Awake ()
	{
		commonIcon.GetComponent<CommonIconController> ().ShowNum = true;
		commonIcon.GetComponent<CommonIconController> ().SetListener (false);
	}

	void Start ()
	{
		AddHandler ();
	}

	private void AddHandler ()
	{
		UIEventListener.Get (
			this.gameObject).onClick = ClickHandler;
		UIEventListener.Get (
			commonIcon).onClick = ClickHandler;
		UIEventListener.Get (
			getAwardBtn).onClick = ClickHandler;
	}

	private void OnEnable ()
	{
		God.Context.GetMainEvents ().onGuideOperate.Add (GuideOperateHandler);
	}

	private void OnDisable ()
	{
		God.Context.GetMainEvents ().onGuideOperate.Remove (GuideOperateHandler);
	}
	
	private void GuideOperateHandler (bralania.core.EventInfo<GuideOperateArgs,object> info)
	{
		if (info.Args.Type == GodOperationType.OPEN_SIGN_VIEW) {
			// Every cell receives the guide event, and comparing ItemID with the list's first sign
			// makes only one cell respond.
			if (DomainUtil.SignOwner.GetSignList () [0].ItemID == Sign.ItemID) {
				ClickHandler (getAwardBtn);
			}
		}
	}

	private void ClickHandler (GameObject obj)
	{
		God.AudioManager.PlayAudio (GodAudioName.COMMON_CLICK, false);
		if (Sign.CanGetAward) {
			// The sign is passed through Load, so the callback fills the popup with the sign that
			// was clicked rather than reading the Sign property later.
			God.AS.Load<GameObject, Sign> (
				ActivityAssetBundleName.ACTIVITY,
				"SignAwardPanel",
				LoadCallback,
				Sign);
		} else {
			ToolTipsManager.GetInstance ()
				.ShowTips (
					Sign.AwardPack.GetAwardList () [0].ItemID,
					"本月第" + Sign.SignNum.ToString () + "次签到可领取此奖励");
		}
	}

	private void LoadCallback (GameObject obj, Sign sign)
	{
		obj.GetComponent<SignAwardController> ().UpdateData (sign);
		God.Context.GetMainEvents ().onRequestPopBoxOpen.Trigger (obj, RequestPopBoxOpenArgs.Create (1, obj));
	}

	public void UpdateData (Sign sign)
	{
		Sign = sign;
		getAwardBtn.SetActive (Sign.CanGetAward);
		finishIcon.SetActive (Sign.Rewarded);
		if (sign.AwardPack.HasAward ()) {
			commonIcon.GetComponent<CommonIconController> ().UpdateData (sign.AwardPack.GetAwardList () [0]);
		}
		// The sprite name is built from the level, e.g. DoubleAwardVipLevel 3 gives "v3"; the
		// badge is hidden when the sign has no double award.
		vip.GetComponent<UISprite> ().spriteName = "v" + sign.DoubleAwardVipLevel;
		vip.SetActive (sign.HasDoubleAward ());
		ChangeColor ();
	}

	private void ChangeColor ()
	{
		// White by default and grey once rewarded, applied to both the VIP badge and the award
		// icon.
		Color color = GodColors.GetColor (GodColor.WHITE);
		if (Sign.Rewarded) {
			color = GodColors.GetColor (GodColor.GREY);
		}
		vip.GetComponent<UISprite> ().color = color;
		commonIcon.GetComponent<CommonIconController> ().ChangeColor (color);
	}
}
