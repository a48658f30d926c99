/*
 * Inspector component that exposes its clip and timescale flag through GodAudioClip; the clip's
 * asset name serves as its lookup key.
 */
using UnityEngine;
using bralania.god.main;

public class __GodAudioClip : MonoBehaviour, GodAudioClip {
    public bool isIgnoreTimescale;
    public AudioClip audioClip;
	
    string GodAudioClip.ClipName { get { return audioClip.name; } }

    bool GodAudioClip.IsIgnoreTimescale { get { return isIgnoreTimescale; } }

    AudioClip GodAudioClip.Clip {
        get { return audioClip; }
    }

    GameObject GodAudioClip.GameObject {
        get { return gameObject; }
    }
}
