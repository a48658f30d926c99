/*
 * Pause screen that resumes or leaves the battle and toggles sound. The open and close sound
 * containers always show opposite states, refreshed on enable and after each toggle.
 */
using bralania.god;
using bralania.god.battlestage;
using bralania.god.main;

/// <summary>
/// 战场暂停界面
/// </summary>
public class BattleStopUIController : UnityEngine.MonoBehaviour {

	public UnityEngine.GameObject openMusicContainer;

	public UnityEngine.GameObject closeMusicContainer;
	
	#region unity life cycle

	void OnEnable() {
		SetMusicBtnContainerState();
	}

	#endregion
	
	void SetMusicBtnContainerState() {
		// The open container shows when music or effects are unmuted; only when both are muted
		// does the close container show.
		openMusicContainer.SetActive(!God.AudioManager.IsMuteMusic || !God.AudioManager.IsMuteAudio);
		closeMusicContainer.SetActive(!openMusicContainer.activeSelf);
	}
	
	/// <summary>
	/// 关闭战场
	/// </summary>
	public void CloseBattleHandler() {
		//播放按钮音效
		God.AudioManager.PlayAudio(GodAudioName.COMMON_CLICK);
		
		//关闭战场交互页面
		God.GetService<bralania.god.battle.LocalBattleService>().Close();
	}

	/// <summary>
	/// 继续战斗
	/// </summary>
	public void KeepOnBattleHandler() {
		//播放按钮音效
		God.AudioManager.PlayAudio(GodAudioName.COMMON_CLICK);
		
		//恢复战斗
		BattleStage stage = God.GetElement<BattleStage>();
		// Resume is called only while the stage is pausing; the stop view is closed either way.
		if(stage.IsPausing) {
			stage.Resume();
		}
		
		//关闭暂停界面
		God.GetElement<BattleStage>().Battlefield.Root.CloseStopBattleView();
	}

	/// <summary>
	/// 打开音效
	/// </summary>
	public void OpenMusicHandler() {
		//播放按钮音效
		God.AudioManager.PlayAudio(GodAudioName.COMMON_CLICK);
		
		//更新音效
		bralania.god.player.GodPlayerSysSetTypes.DoSysSet(bralania.god.player.PlayerSysSetType.MUTE_MUSIC, true);
		// This handler passes true to both the MUTE_MUSIC and MUTE_AUDIO settings, and
		// CloseMusicHandler passes false to both, before the containers are refreshed.
		bralania.god.player.GodPlayerSysSetTypes.DoSysSet(bralania.god.player.PlayerSysSetType.MUTE_AUDIO, true);
		
		//刷新按钮
		SetMusicBtnContainerState();
	}

	/// <summary>
	/// 关闭音效
	/// </summary>
	public void CloseMusicHandler() {
		//播放按钮音效
		God.AudioManager.PlayAudio(GodAudioName.COMMON_CLICK);
		
		//更新音效
		bralania.god.player.GodPlayerSysSetTypes.DoSysSet(bralania.god.player.PlayerSysSetType.MUTE_MUSIC, false);
		bralania.god.player.GodPlayerSysSetTypes.DoSysSet(bralania.god.player.PlayerSysSetType.MUTE_AUDIO, false);
		
		//刷新按钮
		SetMusicBtnContainerState();
	}
}
