/*
 * Toggles one system setting with a pair of buttons, saving the choice through
 * GodPlayerSysSetTypes and showing exactly one of the two buttons at a time.
 */
using UnityEngine;
using bralania.god.player;
using bralania.god.main;

class PlayerSysSetItemController : MonoBehaviour {
	public GameObject closeBtn;
	public GameObject openBtn;
	public PlayerSysSetType sysSetType;

	// Use this for initialization
	void Start () {
		UIEventListener.Get(closeBtn).onClick = OnClickCloseBtnHandler;
		UIEventListener.Get(openBtn).onClick = OnClickOpenBtnHandler;
	}
	void OnEnable()
	{
		bool isClose;
		// A missing or unparsable stored value leaves isClose false, so the setting starts off.
		bool.TryParse(God.LocalData.GetString(GodPlayerSysSetTypes.GetLocalDataKey(sysSetType), string.Empty), out isClose);
		SetBtnState(isClose);
	}
	private void OnClickCloseBtnHandler(GameObject obj)
	{
		God.AudioManager.PlayAudio(GodAudioName.COMMON_CLICK);
		GodPlayerSysSetTypes.DoSysSet(sysSetType, true);
		SetBtnState(true);
	}
	
	private void OnClickOpenBtnHandler(GameObject obj)
	{
		God.AudioManager.PlayAudio(GodAudioName.COMMON_CLICK);
		GodPlayerSysSetTypes.DoSysSet(sysSetType, false);
		SetBtnState(false);
	}
	
	private void SetBtnState(bool param)
	{
		// closeBtn always takes the opposite state of openBtn.
		openBtn.SetActive(param);
		closeBtn.SetActive(!openBtn.activeSelf);
	}
}
