/*
 * Plays named clips from an inspector list through a pool of Unity AudioSource objects created as
 * children of the component. Start fills the name map from soundList. Effects play straight on a
 * pooled source, while music goes through a stack of MusicWorker entries, so stopping the current
 * track fades back to the one below. ApplyAS hands out sources, and Update returns those that
 * reached STOPED to an idle queue or destroys them. The class is marked Obsolete with error set,
 * so any code referencing it fails to compile.
 */
using System;
using System.Collections.Generic;
using bralania.god.common;
using bralania.god.main;
using UnityEngine;

[Obsolete("已废弃", true)]
public class GodAudioManager__ : MonoBehaviour, AudioManager {

    /// <summary>
    /// Casting this to the interface lets the class call its own explicit interface members.
    /// </summary>
    private AudioManager Self {
        get { return this; }
    }

    /// <summary>
    /// At most this many stopped sources are kept for reuse; Update disposes the rest.
    /// </summary>
    private const int AUDIO_IDLE_LIMIT = 6;

    private enum ASState {
        FADE_IN, PLAYING, FADE_OUT, STOPED, DISPOSED
    }

    /// <summary>
    /// Filled in the inspector and read once in Start.
    /// </summary>
    public List<AudioClip> soundList;

    private bool mAudioMute;
    private bool mMusicMute;

    private Dictionary<string, AudioClip> soundMap = new Dictionary<string, AudioClip>();

    /// <summary>
    /// Used as a stack: the last node is the current track, and earlier nodes are resumed by
    /// StopCurrMusic.
    /// </summary>
    private LinkedList<MusicWorker> musicWorkerQueue = new LinkedList<MusicWorker>();
    private List<InnerAudioSource> playingASList = new List<InnerAudioSource>();
    private Queue<InnerAudioSource> idleASQueue = new Queue<InnerAudioSource>();

    private float mAudioSpeed = 1;

    /// <summary>
    /// One music stack entry; it keeps the clip and options so a faded-out track can be restarted
    /// with Play.
    /// </summary>
    private class MusicWorker {
        GodAudioManager__ manager;

        private MusicWorker() {
        }

        public static MusicWorker Create(GodAudioManager__ manager, string name, AudioClip music, bool canReplaced, bool loop) {
            return new MusicWorker {
                manager = manager,
                Name = name,
                Music = music,
                CanReplaced = canReplaced,
                Loop = loop
            };
        }

        public AudioClip Music { get; private set; }

        public string Name { get; private set; }

        public bool CanReplaced { get; private set; }

        public bool Loop { get; private set; }

        InnerAudioSource musicAS;

        /// <summary>
        /// Each call takes a new pooled source, so the track restarts from its beginning with a
        /// fade-in.
        /// </summary>
        public void Play() {
            musicAS = manager.ApplyAS();
            musicAS.PlayWithFade(Music, true, 0, Loop);
        }

        public void Stop() {
            if (musicAS != null) {
                musicAS.StopWithFade();
            }
        }
    }

    /// <summary>
    /// One AudioSource on its own child GameObject with a small state machine; new clips are only
    /// accepted in STOPED.
    /// </summary>
    private class InnerAudioSource : IDisposable {
        private GodAudioManager__ mManager;
        private GameObject mGameObject;
        private AudioSource mAS;

        private bool mIsMusic;
        private ASState state = ASState.STOPED;

        public InnerAudioSource(GodAudioManager__ manager) {
            mManager = manager;

            Init();
        }

        private void Init() {
            mGameObject = new GameObject("AudioSource");
            mAS = mGameObject.AddComponent<AudioSource>();
            mAS.playOnAwake = false;

            GodUnityUtil.AddChild(mManager.gameObject, mGameObject);
        }

        public bool IsMusic {
            get { return mIsMusic; }
        }

        public ASState State {
            get { return state; }
        }

        public bool Loop {
            get { return mAS.loop; }
        }

        public bool IsPlaying {
            get { return mAS.isPlaying; }
        }

        public bool Mute {
            get { return mAS.mute; }
            set { mAS.mute = value; }
        }

        /// <summary>
        /// Reads the clip straight from the AudioSource, so it is whatever was last assigned, even
        /// after stopping.
        /// </summary>
        public AudioClip Audio {
            get { return mAS.clip; }
        }

        public bool Play(AudioClip audio, bool isMusic = false, int delay = 0, bool loop = false) {
            if (InnerPlay(audio, isMusic, delay, loop)) {
                state = ASState.PLAYING;
                mAS.volume = 1;
                return true;
            }
            return false;
        }

        public bool PlayWithFade(AudioClip audio, bool isMusic = false, int delay = 0, bool loop = false) {
            if (InnerPlay(audio, isMusic, delay, loop)) {
                mAS.volume = 1;
                God.RunFiber(FadeIn(audio, isMusic, delay, loop));
                return true;
            }
            return false;
        }

        /// <summary>
        /// Cuts the sound at once, including during a fade-in, which then exits; returns false when
        /// already stopped or fading out.
        /// </summary>
        public bool Stop() {
            if (state == ASState.STOPED || state == ASState.FADE_OUT) {
                return false;
            }
            mAS.Stop();
            state = ASState.STOPED;
            return true;
        }

        public bool StopWithFade() {
            if (state == ASState.STOPED || state == ASState.FADE_OUT) {
                return false;
            }
            God.RunFiber(FadeOut());
            return true;
        }

        public float Pitch {
            get {
                return mAS.pitch;
            }
            set {
                mAS.pitch = value;
            }
        }

        /// <summary>
        /// Raises the volume over 19 steps from 0 to 1 in eighteenths. State is checked before each
        /// step and again after the loop, so a Stop or StopWithFade during the fade leaves volume
        /// and state to that call.
        /// </summary>
        private System.Collections.IEnumerator FadeIn(AudioClip audio, bool isMusic, int delay, bool loop) {
            state = ASState.FADE_IN;
            float time = 18;
            for (int i = 0; i <= time; i++) {
                if (state != ASState.FADE_IN) {
                    yield break;
                }
                mAS.volume = i / time;

                // 等待一小会兒
                yield return 2;
            }
            if (state != ASState.FADE_IN) {
                yield break;
            }
            mAS.volume = 1;
            state = ASState.PLAYING;
        }

        /// <summary>
        /// Lowers the volume over 13 steps from 12/12 to 0/12, then the source stops and Update can
        /// recycle it.
        /// </summary>
        private System.Collections.IEnumerator FadeOut() {
            state = ASState.FADE_OUT;
            float time = 12;
            for (float i = time; i >= 0; i--) {
                mAS.volume = i / time;

                // 等待一小会兒
                yield return 2;
            }
            mAS.Stop();
            state = ASState.STOPED;
        }

        /// <summary>
        /// Music always plays at pitch 1 and effects at the current speed; mute comes from the
        /// matching manager flag, so reused sources drop old settings.
        /// </summary>
        private bool InnerPlay(AudioClip audio, bool isMusic, int delay, bool loop) {
            if (state != ASState.STOPED) {
                return false;
            }
            mIsMusic = isMusic;
            mAS.loop = loop;
            mAS.clip = audio;
            
            if (isMusic) {
                Mute = mManager.mMusicMute;
                Pitch = 1;
            } else {
                Mute = mManager.mAudioMute;
                Pitch = mManager.mAudioSpeed;
            }

            if (delay <= 0) {
                mAS.Play();
            } else {
                // Delay is in milliseconds scaled by God.TimeScale: 250 ms at TimeScale 4 waits 1
                // second.
                mAS.PlayDelayed(delay / 1000f * God.TimeScale);
            }
            return true;
        }

        /// <summary>
        /// Repeat calls return at once; afterwards state DISPOSED makes InnerPlay refuse any clip.
        /// </summary>
        public void Dispose() {
            if (state == ASState.DISPOSED) {
                return;
            }
            mManager = null;
            mAS = null;
            UnityEngine.GameObject.Destroy(mGameObject);
            mGameObject = null;
            state = ASState.DISPOSED;
        }
    }

    /// <summary>
    /// Unknown names are ignored, and the name already on top is not restarted. The top track fades
    /// out and stays under the new track unless it was created with canReplaced: [A] plus B gives
    /// [A, B] if A is not replaceable and [B] if it is.
    /// </summary>
    void AudioManager.PlayMusic(string name, bool canReplaced, bool loop) {
        AudioClip audio;
        if (soundMap.TryGetValue(name, out audio)) {
            var musicWorker = MusicWorker.Create(this, name, audio, canReplaced, loop);

            if (musicWorkerQueue.Count == 0) {
                musicWorkerQueue.AddLast(musicWorker);
                musicWorker.Play();
            } else {
                MusicWorker top = CommonUtil.PeekLast(musicWorkerQueue);
                if (top.Name == musicWorker.Name) {
                    return;
                }
                top.Stop();
                if (top.CanReplaced) {
                    musicWorkerQueue.RemoveLast();
                }
                musicWorkerQueue.AddLast(musicWorker);
                musicWorker.Play();
            }
        }
    }

    void AudioManager.StopCurrMusic() {
        if (musicWorkerQueue.Count > 1) {    // 长度至少为2
            MusicWorker top = CommonUtil.PopLast(musicWorkerQueue);    // 移除
            top.Stop();
            top = CommonUtil.PeekLast(musicWorkerQueue);   // 进入下一級音樂
            top.Play();
        }
    }

    void AudioManager.PlayAudio(string name, bool stopTheSame) {
        Self.PlayAudio(name, 0, stopTheSame);
    }

    /// <summary>
    /// stopTheSame cuts sources already PLAYING the same clip first; sources in the middle of a
    /// fade are not matched.
    /// </summary>
    void AudioManager.PlayAudio(string name, int delay, bool stopTheSame) {
        AudioClip audio = null;
        if (soundMap.TryGetValue(name, out audio)) {
            if (stopTheSame) {
                StopAudio(audio);
            }
            var ias = ApplyAS();
            ias.Play(audio, false, delay, false);
        }
    }

    /// <summary>
    /// Music and sources in the middle of a fade are left as they are.
    /// </summary>
    void AudioManager.StopAllAudio() {
        foreach (var ias in playingASList) {
            if (!ias.IsMusic && ias.State == ASState.PLAYING) {
                ias.Stop();
            }
        }
    }

    /// <summary>
    /// Applies to active music sources now; sources started later read mMusicMute in InnerPlay.
    /// </summary>
    void AudioManager.MuteMusic(bool isMute) {
        mMusicMute = isMute;
        foreach (var ias in playingASList) {
            if (ias.IsMusic) {
                ias.Mute = isMute;
            }
        }
    }

    /// <summary>
    /// Reads the stored string from LocalData, not mMusicMute.
    /// </summary>
    bool AudioManager.IsMuteMusic {
        get {
            return ParseBool (God.LocalData.GetString ("IsMuteMusicAudio", string.Empty));
        }
    }

    /// <summary>
    /// Returns true only for a string that bool.TryParse accepts as true, such as "True"; empty,
    /// missing or unparsable text gives false.
    /// </summary>
    private static bool ParseBool(string value) {
        bool result;
        return bool.TryParse(value, out result) && result;
    }

    void AudioManager.MuteAudio(bool isMute) {
        mAudioMute = isMute;
        foreach (var ias in playingASList) {
            if (!ias.IsMusic) {
                ias.Mute = isMute;
            }
        }
    }

    /// <summary>
    /// Works like IsMuteMusic but reads the effect key.
    /// </summary>
    bool AudioManager.IsMuteAudio {
        get {
            return ParseBool ( God.LocalData.GetString ("IsMuteUIEffectAudio", string.Empty));
        }
    }

    /// <summary>
    /// Only effect sources get the new pitch, and music stays at 1. Assigning the current value
    /// does nothing.
    /// </summary>
    float AudioManager.AudioSpeed {
        get {
            return mAudioSpeed;
        }
        set {
            if (mAudioSpeed != value) {
                mAudioSpeed = value;
                foreach (var ias in playingASList) {
                    if(!ias.IsMusic) {
                        ias.Pitch = mAudioSpeed;
                    }
                }
            }
        }
    }

    void AudioManager.ResetAudioSpeed() {
        Self.AudioSpeed = 1;
    }

    // Use this for initialization
    private void Start() {
        // Keyed by the clip's asset name; a later clip with the same name replaces an earlier one.
        if (soundList != null) {
            foreach (AudioClip clip in soundList) {
                soundMap[clip.name] = clip;
            }
        }
    }

    // Update is called once per frame
    private void Update() {
        // 释放已播放完畢的资源
        for (int i = 0; i < playingASList.Count; ) {
            InnerAudioSource cur = playingASList[i];
            // An effect counts as finished when it is PLAYING, not looping, and its AudioSource no
            // longer plays.
            if (!cur.IsMusic && cur.State == ASState.PLAYING && !cur.Loop && !cur.IsPlaying) {
                cur.Stop();
            }
            // The index advances only when the item stays, because RemoveAt shifts the next item
            // into i.
            if (playingASList[i].State == ASState.STOPED) {
                InnerAudioSource ias = playingASList[i];
                playingASList.RemoveAt(i);
                // 将分配的资源回收
                if (idleASQueue.Count < AUDIO_IDLE_LIMIT) {
                    idleASQueue.Enqueue(ias);
                } else {
                    ias.Dispose();
                }
            } else {
                i++;
            }
        }
    }

    /// <summary>
    /// Matches each source's current clip against the given AudioClip with Equals.
    /// </summary>
    private void StopAudio(AudioClip audio) {
        foreach (var ias in playingASList) {
            if (ias.State == ASState.PLAYING && ias.Audio.Equals(audio)) {
                ias.Stop();
            }
        }
    }

    /// <summary>
    /// Reuses an idle source when one exists and otherwise builds a new child; either way it joins
    /// playingASList.
    /// </summary>
    private InnerAudioSource ApplyAS() {
        InnerAudioSource ias;
        if (idleASQueue.Count > 0) {
            ias = idleASQueue.Dequeue();
        } else {
            ias = new InnerAudioSource(this);
        }
        playingASList.Add(ias);
        return ias;
    }
}
