/*
 * Drives the VIP panel: it shows either the privilege container or the recharge container, the VIP
 * level as one or two digit sprites, an experience bar, and a hint of how many diamonds reach the
 * next level. It subscribes to the VIP-owner-changed event on enable and drops it on disable, and
 * that handler only sets a dirty flag; the redraw happens in the next Update, which reads VIPOwner
 * fresh. The operation button switches containers and stores the choice back on VIPOwner, so a
 * later redraw keeps it.
 */
using UnityEngine;
using bralania.god.fighter;
using bralania.god.player;
using bralania.god.common;
using bralania.core;
using bralania.god.basal;
using bralania.god.main;

public class VIPUIController : MonoBehaviour
{
	public GameObject levelIcon;
	public GameObject levelIcon1;
	public GameObject expBar;
	public GameObject expLabel;
	public GameObject infoLabel;
	public GameObject operationBtnLabel;
	public GameObject vipInfoContainer;
	public GameObject chargeInfoContainer; 
	
	void Start() 
	{
	}
	
	void OnEnable() 
	{
		PlayerEventsEX.GetPlayerEvents(God.Context).onVIPOwnerChanged.Add(VipOwnerChangedHandler);
		// Forces a full redraw on the first Update after the panel becomes active, because changes
		// made while it was disabled were not heard.
		changed = true;
	}
	
	void OnDisable() 
	{
		PlayerEventsEX.GetPlayerEvents (God.Context).onVIPOwnerChanged.Remove (VipOwnerChangedHandler);
	}

	bool changed = false;
	// Update is called once per frame
	void Update () 
	{
		if(changed)
		{
			changed = false;
			VIPOwner owner = DomainUtil.VIPOwner;
			if(owner.VIPViewType == VIPViewType.CHARGE)
			{
				vipInfoContainer.SetActive(false);
				chargeInfoContainer.SetActive(true);
				GodUnityUtil.SetLabelText(operationBtnLabel, "查看特权", UILabel.Effect.Shadow);
			}
			else
			{
				vipInfoContainer.SetActive(true);
				chargeInfoContainer.SetActive(false);
				GodUnityUtil.SetLabelText(operationBtnLabel, "立即充值", UILabel.Effect.Shadow);
			}
			// The level is drawn digit by digit: for level 12, sprite "1" goes to levelIcon and
			// "2" to levelIcon1, while a one-digit level hides levelIcon1; only the first two
			// digits are used.
			char[] levelChars = owner.Level.ToString().ToCharArray();
			levelIcon.GetComponent<UISprite>().spriteName = levelChars[0].ToString();
			if(levelChars.Length > 1)
			{
				levelIcon1.SetActive(true);
				levelIcon1.GetComponent<UISprite>().spriteName = levelChars[1].ToString();
			}
			else
			{
				levelIcon1.SetActive(false);
			}
			GodUnityUtil.SetLabelText(expLabel, owner.Exp + "/" + owner.MaxExp, UILabel.Effect.Shadow);
			expBar.GetComponent<UIProgressBar>().value = (float)owner.Exp / (float)owner.MaxExp;
			System.Text.StringBuilder strBuilder = new System.Text.StringBuilder();
			// Below level 15 the hint shows MaxExp minus Exp as the diamonds still needed, for
			// example 300/500 gives 200 and names the next level; from 15 up it shows the
			// top-level message.
			if(owner.Level < 15)
			{
				strBuilder.Append(GodUnityUtil.GetAndSetColorStr("再充值" + (owner.MaxExp - owner.Exp) + "钻石，即可以成为", GodColor.GREEN));
				strBuilder.Append(GodUnityUtil.GetAndSetColorStr("VIP" + (owner.Level+1), GodColor.YELLOW));
			}
			else
			{
				strBuilder.Append(GodUnityUtil.GetAndSetColorStr("已到达最高级", GodColor.GREEN));
			}
			GodUnityUtil.SetLabelText(infoLabel, strBuilder.ToString(), UILabel.Effect.Shadow);
		}
	}
	
	/// <summary>
	/// Closes the button click handler.
	/// </summary>
	public void CloseBtnClickHandler()
	{
		God.AudioManager.PlayAudio(GodAudioName.COMMON_RETURN, false);
		God.ViewManager.CloseView(ViewKeys.VIP_VIEW);
	}
	
	/// <summary>
	/// Operations the button click handler.
	/// </summary>
	public void OperationBtnClickHandler()
	{
		God.AudioManager.PlayAudio(GodAudioName.COMMON_CLICK, false);
		// The current label text decides the direction of the switch, so it must match the strings
		// that Update sets exactly.
		if(operationBtnLabel.GetComponent<UILabel>().text == "立即充值")
		{
			GodUnityUtil.SetLabelText(operationBtnLabel, "查看特权", UILabel.Effect.Shadow);
			vipInfoContainer.SetActive(false);
			chargeInfoContainer.SetActive(true);
			DomainUtil.VIPOwner.VIPViewType = VIPViewType.CHARGE;
		}
		else
		{
			GodUnityUtil.SetLabelText(operationBtnLabel, "立即充值", UILabel.Effect.Shadow);
			vipInfoContainer.SetActive(true);
			chargeInfoContainer.SetActive(false);
			DomainUtil.VIPOwner.VIPViewType = VIPViewType.VIP;
		}
	}

	/// <summary>
	/// 改变VIP拥有者的事件处理即更新视图。
	/// </summary>
	private void VipOwnerChangedHandler(EventInfo<System.EventArgs, object> info)
	{
		changed = true;
	}
}
