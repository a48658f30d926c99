/*
 * Plays a fighter's audio clip by the name the fighter gives, and does nothing when that name is
 * null or empty.
 */
using UnityEngine;
using bralania.god.fighter;
/**
 * @file FighterAudioUtil.cs
 * @brief 伙伴中与音频文件相关的工具类
 */
public class FighterAudioUtil {

	public FighterAudioUtil () {
	}

	public static void PlaySelectAudio(bralania.god.fighter.Fighter fighter) {
		string audioPath = fighter.GetFighterAudioName();
		if (!string.IsNullOrEmpty(audioPath)){
			God.AudioManager.PlayAudio(audioPath,true);
		}
	}

}
