/*
 * Fills one activity-switch row with its name, its open-to-close time range and an introduction
 * text. The link button runs the switch's mission operation once the player's level reaches the
 * switch's open level.
 */
using System;
using bralania.god.activity;
using bralania.core;
using bralania.god.common;
using bralania.god.main;
using bralania.god.player;
using UnityEngine;
using System.Text;
using bralania.god.basal;

internal class ActivitySwitchItemController : MonoBehaviour
{

	public GameObject title;
	
	public GameObject timeLabel;
	
	public GameObject descLabel;
	
	public GameObject linkBtn;


	private void Awake ()
	{
		UIEventListener.Get (linkBtn).onClick = ClickLinkHandler;
	}
	
	private void ClickLinkHandler (GameObject btn)
	{
		if (Switch!=null) {
			God.AudioManager.PlayAudio (GodAudioName.COMMON_CLICK, false);
			// With OpenLevel 30, a level-29 player gets the tip "30级开启" instead of the operation.
			if (DomainUtil.Player.Level >= Switch.OpenLevel) {
				MissionOperationTypes.DoOperation (Switch.MissionOperationType, Switch.Model.OperationParam);
			} else {
				GodUnityUtil.ShowLabelTip (Switch.OpenLevel + "级开启");
			}
		}
	}

	#region Data

	public void UpdateData (ActivitySwitch switchInfo)
	{
		Switch = switchInfo;
		title.SetLabelText (switchInfo.Model.Name);
		UpdateTime ();
		UpdateIntroduce ();
	}

	public ActivitySwitch Switch { get; set; }
	
	private void UpdateTime ()
	{
		//开放时间
		timeLabel.GetComponent<UILabel> ().text = string.Empty;
		// Builds "活动时间:" followed by the open and close times joined by "至", wrapped in NGUI color
		// tags.
		StringBuilder s = new StringBuilder ();
		s.Append ("[744200]活动时间:[-]");
		s.Append ("[135c10]");
		s.Append (GetTimeStr (Switch.OpenTime));
		s.Append ("至");
		s.Append (GetTimeStr (Switch.CloseTime));
		timeLabel.GetComponent<UILabel> ().text = s.ToString ();
	}

	private string GetTimeStr (long time)
	{
		DateTime dt = CommonUtil.GetDateTimeFromServer (time);
		// The server timestamp becomes month, "月", day and "日", followed by the time part from
		// GetTimeTextByFormat_3.
		return dt.Month + "月" + dt.Day + "日" + CommonUtil.GetTimeTextByFormat_3 (time);
	}

	private void UpdateIntroduce ()
	{
		string str = Switch.Model.Introduce.ToString ();
		string separator="{0}";
		string num = Switch.Value.ToString ();
		// Values below 1 are shown times ten as an integer, so 0.8 fills "{0}" with "8" while 1.5
		// stays "1.5".
		if (Switch.Value < 1) {
			num = Convert.ToInt32 (Switch.Value * 10).ToString ();
		}

		str = str.Replace (separator, num);

		descLabel.SetLabelText ("活动介绍:" + str, UILabel.Effect.None);
	}

	#endregion

}
