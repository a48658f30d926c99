/*
 * Declares the audio service: music playback with replace and loop flags, sound effects with an
 * optional delay, stop and mute controls, and a settable playback speed with a reset. GodAudioClip
 * pairs a clip name and AudioClip with its GameObject and a flag for ignoring time scale.
 */
using UnityEngine;

namespace bralania.god.main
{
    public interface AudioManager
    {
        void PlayMusic(string name, bool canReplaced = false,bool loop = true);
        void PlayAudio(string name, bool stopTheSame = false);
        void PlayAudio(string name, int delay, bool stopTheSame = false);

        void StopCurrMusic();
        void StopAllAudio();

        void MuteMusic(bool isMute);
        void MuteAudio(bool isMute);
        bool IsMuteMusic { get; }
        bool IsMuteAudio { get; }

        float AudioSpeed { get; set; }
        void ResetAudioSpeed();
    }

    public interface GodAudioClip
    {
        string ClipName { get; }
        bool IsIgnoreTimescale { get; }

        AudioClip Clip { get; }
        GameObject GameObject { get; }
    }
}
