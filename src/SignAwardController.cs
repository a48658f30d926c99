/*
 * Reward-claim popup for one sign-in entry. It shows the first award of the sign's pack with a VIP
 * double-reward note. The reward is claimed by the button or when the guide raises GET_SIGN_AWARD.
 * Claiming sends the sign's ItemID to the sign service and asks the pop box to close.
 */
using UnityEngine;
using bralania.core;
using bralania.god.activity;
using bralania.god.basal;
using bralania.god.common;
using bralania.god.main;
using bralania.god.server;

internal class SignAwardController : MonoBehaviour
{

	public GameObject commonIcon;
	public GameObject awardNameLabel;
	public GameObject conditionDesc;
	public GameObject getAwardBtn;
	public Sign Sign { get; private set; }

	private void Awake ()
	{
		// The icon is display-only here, with no count and no click listener; the count goes into
		// the name label instead.
		commonIcon.GetComponent<CommonIconController> ().ShowNum = false;
		commonIcon.GetComponent<CommonIconController> ().SetListener (false);
	}

	void Start ()
	{
		AddHandler ();
	}

	private void AddHandler ()
	{
		UIEventListener.Get (getAwardBtn).onClick = GetAwardHandler;
	}

	private void OnEnable ()
	{
		God.Context.GetMainEvents ().onGuideOperate.Add (GuideOperateHandler);
	}

	private void OnDisable ()
	{
		God.Context.GetMainEvents ().onGuideOperate.Remove (GuideOperateHandler);
	}

	private void GuideOperateHandler (EventInfo<GuideOperateArgs,object> info)
	{
		if (info.Args.Type == GodOperationType.GET_SIGN_AWARD) {
			GetAwardHandler (getAwardBtn);
		}
	}

	private void GetAwardHandler (GameObject obj)
	{
		God.AudioManager.PlayAudio (GodAudioName.COMMON_RECEIVE, false);
		God.GetService<SignService> ().GetSignReward (Sign.ItemID);
		God.Context.GetMainEvents ().onRequestPopBoxClose.Trigger (this, RequestPopBoxCloseArgs.Create (1));
	}

	public void UpdateData (Sign sign)
	{
		Sign = sign;
		// Only the first award is shown, so the pack is expected to hold at least one.
		Award award = Sign.AwardPack.GetAwardList ()[0];
		commonIcon.GetComponent<CommonIconController> ().UpdateData (award);
		string desc = string.Empty;
		// The "*2" suffix lands inside the yellow tag opened here and closed below, e.g.
		// "[00ff00]Gold*100[-][ffff00]*2[-]".
		string name = "[00ff00]" + award.Name + "*" + award.Num + "[-][ffff00]";
		if (sign.DoubleAward) {
			name += "*2";
			// Uses the player's current VIP level, not the sign's required level.
			desc = "VIP" + GetVipLevel () + "获得双倍奖励";
		} else if (sign.HasDoubleAward ()) {
			desc = "成为VIP" + sign.DoubleAwardVipLevel + "可以获得双倍奖励";
		} else {
			desc = string.Empty;
		}
		name += "[-]";
		awardNameLabel.SetLabelText (name, UILabel.Effect.Shadow);
		conditionDesc.SetLabelText (desc, GodColor.YELLOW, UILabel.Effect.Shadow);
	}

	private int GetVipLevel ()
	{
		return DomainUtil.Player.VipLevel;
	}
}
