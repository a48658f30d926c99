/*
 * Drives the settings panel's music and sound-effect toggles. Each setting has an open and a close
 * button, and only one of them is shown, based on the audio manager's mute flags. A click writes
 * the new mute state through GodPlayerSysSetTypes and then re-reads the flag to swap the buttons.
 * Handlers are assigned rather than added in OnEnable, so re-enabling the panel does not stack
 * them.
 */
using UnityEngine;
using bralania.god.player;

class PlayerSysSetPanelController : MonoBehaviour {
	public GameObject closeBtn;
	public GameObject musicOpenBtn;
	public GameObject musicCloseBtn;
	public GameObject uiEffectAudioOpenBtn;
	public GameObject uiEffectAudioCloseBtn;

	void OnEnable()
	{
		SetMusicBtnState();
		SetUIEffectAudioBtnState();
		
		UIEventListener.Get(closeBtn).onClick = OnClickCloseBtnHandler;
		UIEventListener.Get(musicOpenBtn).onClick = OnClickMusicOpenBtnBtnHandler;
		UIEventListener.Get(musicCloseBtn).onClick = OnClickMusicCloseBtnHandler;
		UIEventListener.Get(uiEffectAudioOpenBtn).onClick = onClickUIEffectAudioOpenBtnHandler;
		UIEventListener.Get(uiEffectAudioCloseBtn).onClick = onClickUIEffectAudioCloseBtnHandler;
	}
	
	private void SetMusicBtnState()
	{
		// The shown state is always read from IsMuteMusic, so it matches whatever DoSysSet left in
		// the audio manager.
		musicOpenBtn.SetActive(!God.AudioManager.IsMuteMusic);
		musicCloseBtn.SetActive(!musicOpenBtn.activeSelf);
	}
	
	private void SetUIEffectAudioBtnState()
	{
		uiEffectAudioOpenBtn.SetActive(!God.AudioManager.IsMuteAudio);
		uiEffectAudioCloseBtn.SetActive(!uiEffectAudioOpenBtn.activeSelf);
	}
	
	private void onClickUIEffectAudioCloseBtnHandler(GameObject obj)
	{
		God.AudioManager.PlayAudio(bralania.god.main.GodAudioName.COMMON_CLICK);
		GodPlayerSysSetTypes.DoSysSet(PlayerSysSetType.MUTE_AUDIO, false);
		SetUIEffectAudioBtnState();
	}
	
	private void onClickUIEffectAudioOpenBtnHandler(GameObject obj)
	{
		God.AudioManager.PlayAudio(bralania.god.main.GodAudioName.COMMON_CLICK);
		// Passing true mutes effects, and the refresh reads IsMuteAudio back rather than assuming
		// the result.
		GodPlayerSysSetTypes.DoSysSet(PlayerSysSetType.MUTE_AUDIO, true);
		SetUIEffectAudioBtnState();
	}
	
	private void OnClickMusicCloseBtnHandler(GameObject obj)
	{
		God.AudioManager.PlayAudio(bralania.god.main.GodAudioName.COMMON_CLICK);
		GodPlayerSysSetTypes.DoSysSet(PlayerSysSetType.MUTE_MUSIC, false);
		SetMusicBtnState();
	}
	
	private void OnClickMusicOpenBtnBtnHandler(GameObject obj)
	{
		God.AudioManager.PlayAudio(bralania.god.main.GodAudioName.COMMON_CLICK);
		GodPlayerSysSetTypes.DoSysSet(PlayerSysSetType.MUTE_MUSIC, true);
		SetMusicBtnState();
	}
	
	private void OnClickCloseBtnHandler(GameObject obj)
	{
		God.AudioManager.PlayAudio(bralania.god.main.GodAudioName.COMMON_CLOSEUI);
		God.ViewManager.CloseView(ViewKeys.PLAYER_SYE_SET_VIEW);
	}
}
