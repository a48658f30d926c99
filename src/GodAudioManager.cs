/*
 * Plays named clips through a pool of Unity AudioSource objects created as children of the
 * manager. Clips registered with AddClip are looked up by name. Effects go straight to a pooled
 * source. Music goes through a stack of MusicWorker entries, so stopping the current track fades
 * back to the one beneath it. ApplyAS hands out a source and adds it to the active list, and
 * Update moves each source that reached STOPED back to an idle queue or destroys it. Mute flags
 * and speed live on the manager and are copied onto each source when it starts and whenever they
 * change.
 */
using System;
using System.Collections.Generic;
using bralania.god.common;
using bralania.god.main;
using UnityEngine;

public class GodAudioManager : MonoBehaviour, AudioManager {

    /// <summary>
    /// Casts this to the interface so the explicitly implemented members can be called from inside
    /// the class.
    /// </summary>
    private AudioManager Self {
        get { return this; }
    }

    /// <summary>
    /// At most this many stopped sources are kept in idleASQueue for reuse; Update disposes any
    /// beyond it.
    /// </summary>
    private const int AUDIO_IDLE_LIMIT = 6;

    private enum ASState {
        FADE_IN, PLAYING, FADE_OUT, STOPED, DISPOSED
    }

    private bool mAudioMute;
    private bool mMusicMute;

    private Dictionary<string, GodAudioClip> soundMap = new Dictionary<string,GodAudioClip> ();

    /// <summary>
    /// Used as a stack: the last node is the track now playing, and earlier nodes are tracks that
    /// StopCurrMusic can resume.
    /// </summary>
    private LinkedList<MusicWorker> musicWorkerQueue = new LinkedList<MusicWorker>();
    /// <summary>
    /// Holds every source handed out by ApplyAS until Update removes it on reaching STOPED; only
    /// removed sources are ever disposed.
    /// </summary>
    private List<InnerAudioSource> playingASList = new List<InnerAudioSource>();
    private Queue<InnerAudioSource> idleASQueue = new Queue<InnerAudioSource> ();

    private float mAudioSpeed = 1;

    /// <summary>
    /// One entry of the music stack; it keeps the clip and its options so the track can be
    /// restarted with Play after being faded out.
    /// </summary>
    private class MusicWorker {
        GodAudioManager manager;

        private MusicWorker () {
        }

        public static MusicWorker Create (GodAudioManager manager, string name, GodAudioClip music, bool canReplaced, bool loop) {
            return new MusicWorker {
                manager = manager,
                Name = name,
                Music = music,
                CanReplaced = canReplaced,
                Loop = loop
            };
        }

        public GodAudioClip Music { get; private set; }

        public string Name { get; private set; }

        public bool CanReplaced { get; private set; }

        public bool Loop { get; private set; }

        InnerAudioSource musicAS;

        /// <summary>
        /// Takes a fresh source from the pool on each call, so a resumed track starts from the
        /// beginning with a new fade-in.
        /// </summary>
        public void Play () {
            musicAS = manager.ApplyAS ();
            musicAS.PlayWithFade (Music, true, 0, Loop);
        }

        public void Stop () {
            if (musicAS != null) {
                musicAS.StopWithFade ();
            }
        }
    }

    /// <summary>
    /// Wraps one AudioSource on its own child GameObject and tracks its state; it only accepts a
    /// new clip while STOPED.
    /// </summary>
    private class InnerAudioSource : IDisposable {
        private GodAudioManager mManager;
        private GameObject mGameObject;
        private AudioSource mAS;

        private GodAudioClip clip;
        private bool mIsMusic;
        private ASState state = ASState.STOPED;

        public InnerAudioSource (GodAudioManager manager) {
            mManager = manager;

            Init ();
        }

        private void Init () {
            mGameObject = new GameObject ("AudioSource");
            mAS = mGameObject.AddComponent<AudioSource> ();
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

        /// <summary>
        /// Becomes true once a non-looping clip started with Play has ended; Update then stops
        /// effect sources that report it.
        /// </summary>
        public bool IsFinished {
            get { return state == ASState.PLAYING && !mAS.loop && !mAS.isPlaying; }
        }

        public bool Mute {
            get { return mAS.mute; }
            set { mAS.mute = value; }
        }

        public GodAudioClip Audio {
            get { return clip; }
        }

        /// <summary>
        /// Starts at full volume and goes straight to PLAYING; returns false when the source is
        /// busy.
        /// </summary>
        public bool Play (GodAudioClip audio, bool isMusic = false, int delay = 0, bool loop = false) {
            if (InnerPlay (audio, isMusic, delay, loop)) {
                state = ASState.PLAYING;
                mAS.volume = 1;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Volume and state are then driven by FadeIn, and state stays FADE_IN until the fade
        /// completes.
        /// </summary>
        public bool PlayWithFade (GodAudioClip audio, bool isMusic = false, int delay = 0, bool loop = false) {
            if (InnerPlay (audio, isMusic, delay, loop)) {
                mAS.volume = 1;
                God.RunFiber (FadeIn (audio, isMusic, delay, loop));
                return true;
            }
            return false;
        }

        /// <summary>
        /// Cuts the sound at once, also during a fade-in, which then exits; a source already fading
        /// out or stopped is left alone and false is returned.
        /// </summary>
        public bool Stop () {
            if (state == ASState.STOPED || state == ASState.FADE_OUT) {
                return false;
            }
            mAS.Stop ();
            state = ASState.STOPED;
            return true;
        }

        public bool StopWithFade () {
            if (state == ASState.STOPED || state == ASState.FADE_OUT) {
                return false;
            }
            God.RunFiber (FadeOut ());
            return true;
        }

        /// <summary>
        /// Clips flagged IsIgnoreTimescale keep normal pitch; all others play at the manager's
        /// speed, so speed 0.5 gives pitch 0.5.
        /// </summary>
        public void UpdateSpeed () {
            if (clip.IsIgnoreTimescale) {
                mAS.pitch = 1;
            }
            else {
                mAS.pitch = mManager.mAudioSpeed;
            }
        }

        /// <summary>
        /// Raises the volume over 13 steps from 0 to 1 in twelfths, yielding 2 to the fiber runner
        /// between steps; if state changes meanwhile, as with Stop or StopWithFade, it quits
        /// without touching volume or state.
        /// </summary>
        private System.Collections.IEnumerator FadeIn (GodAudioClip audio, bool isMusic, int delay, bool loop) {
            state = ASState.FADE_IN;
            float time = 12;
            for (int i = 0; i <= time; i++) {
                mAS.volume = i / time;

                yield return 2;
                if (state != ASState.FADE_IN) {
                    yield break;
                }
            }
            mAS.volume = 1;
            state = ASState.PLAYING;
        }

        /// <summary>
        /// Lowers the volume over 9 steps, from 8/8 down to 0/8, then stops the source; setting
        /// STOPED lets Update return it to the pool.
        /// </summary>
        private System.Collections.IEnumerator FadeOut () {
            state = ASState.FADE_OUT;
            float time = 8;
            for (float i = time; i >= 0; i--) {
                mAS.volume = i / time;

                yield return 2;
            }
            mAS.Stop ();
            state = ASState.STOPED;
        }

        /// <summary>
        /// Mute is taken from the manager's music or effect flag at each start, so a reused source
        /// never keeps an earlier mute setting.
        /// </summary>
        private bool InnerPlay (GodAudioClip audio, bool isMusic, int delay, bool loop) {
            if (state != ASState.STOPED) {
                return false;
            }
            mIsMusic = isMusic;
            this.clip = audio;
            mAS.loop = loop;
            mAS.clip = this.clip.Clip;

            if (isMusic) {
                Mute = mManager.mMusicMute;
            }
            else {
                Mute = mManager.mAudioMute;
            }
            UpdateSpeed ();

            if (delay <= 0) {
                mAS.Play ();
            }
            else {
                // Delay is in milliseconds and is scaled by God.TimeScale: 500 ms with TimeScale 2
                // waits 1 second.
                mAS.PlayDelayed (delay / 1000f * God.TimeScale);
            }
            return true;
        }

        /// <summary>
        /// A second call returns at once. After disposal, state DISPOSED makes InnerPlay refuse any
        /// clip.
        /// </summary>
        public void Dispose () {
            if (state == ASState.DISPOSED) {
                return;
            }
            mManager = null;
            mAS = null;
            UnityEngine.GameObject.Destroy (mGameObject);
            mGameObject = null;
            state = ASState.DISPOSED;
        }
    }

    /// <summary>
    /// Unknown names are ignored, and the name already on top is not restarted. Otherwise the top
    /// track fades out and stays below the new one unless it was created with canReplaced. For
    /// example, stack [A] with A not replaceable plus PlayMusic B gives [A, B], and a later
    /// StopCurrMusic brings A back.
    /// </summary>
    void AudioManager.PlayMusic (string name, bool canReplaced, bool loop) {
        GodAudioClip audio;
        if (soundMap.TryGetValue (name, out audio)) {
            var musicWorker = MusicWorker.Create (this, name, audio, canReplaced, loop);

            if (musicWorkerQueue.Count == 0) {
                musicWorkerQueue.AddLast (musicWorker);
                musicWorker.Play ();
            }
            else {
                MusicWorker top = CommonUtil.PeekLast (musicWorkerQueue);
                if (top.Name == musicWorker.Name) {
                    return;
                }
                top.Stop ();
                if (top.CanReplaced) {
                    musicWorkerQueue.RemoveLast ();
                }
                musicWorkerQueue.AddLast (musicWorker);
                musicWorker.Play ();
            }
        }
    }

    /// <summary>
    /// With one track or none on the stack nothing happens, so the bottom track cannot be stopped
    /// here.
    /// </summary>
    void AudioManager.StopCurrMusic () {
        if (musicWorkerQueue.Count > 1) {
            MusicWorker top = CommonUtil.PopLast (musicWorkerQueue);
            top.Stop ();
            top = CommonUtil.PeekLast (musicWorkerQueue);
            top.Play ();
        }
    }

    void AudioManager.PlayAudio (string name, bool stopTheSame) {
        Self.PlayAudio (name, 0, stopTheSame);
    }

    /// <summary>
    /// With stopTheSame, sources already PLAYING the same clip are cut first so the effect does not
    /// overlap itself; an unknown name plays nothing.
    /// </summary>
    void AudioManager.PlayAudio (string name, int delay, bool stopTheSame) {
        GodAudioClip audio = null;
        if (soundMap.TryGetValue (name, out audio)) {
            if (stopTheSame) {
                StopAudio (audio);
            }
            var ias = ApplyAS ();
            ias.Play (audio, false, delay, false);
        }
    }

    /// <summary>
    /// Only effect sources in PLAYING are stopped; music is left running.
    /// </summary>
    void AudioManager.StopAllAudio () {
        foreach (var ias in playingASList) {
            if (!ias.IsMusic && ias.State == ASState.PLAYING) {
                ias.Stop ();
            }
        }
    }

    /// <summary>
    /// The flag is saved to LocalData as "True" or "False" and applied to active music sources;
    /// sources started later read it in InnerPlay.
    /// </summary>
    void AudioManager.MuteMusic (bool isMute) {
        mMusicMute = isMute;

        God.LocalData.SetString ("IsMuteMusicAudio", mMusicMute.ToString());

        foreach (var ias in playingASList) {
            if (ias.IsMusic) {
                ias.Mute = isMute;
            }
        }
    }

    bool AudioManager.IsMuteMusic {
        get {
            return mMusicMute;
        }
    }

    void AudioManager.MuteAudio (bool isMute) {
        mAudioMute = isMute;

        God.LocalData.SetString ("IsMuteUIEffectAudio", mAudioMute.ToString());
        
        foreach (var ias in playingASList) {
            if (!ias.IsMusic) {
                ias.Mute = isMute;
            }
        }
    }

    bool AudioManager.IsMuteAudio {
        get {
            return mAudioMute;
        }
    }

    /// <summary>
    /// Assigning the current value does nothing; a new value is pushed to every active source
    /// through UpdateSpeed.
    /// </summary>
    float AudioManager.AudioSpeed {
        get {
            return mAudioSpeed;
        }
        set {
            if (mAudioSpeed != value) {
                mAudioSpeed = value;
                foreach (var ias in playingASList) {
                    ias.UpdateSpeed();
                }
            }
        }
    }

    void AudioManager.ResetAudioSpeed () {
        Self.AudioSpeed = 1;
    }

    /// <summary>
    /// A clip with an existing ClipName replaces the earlier entry; its GameObject is parented
    /// under the manager.
    /// </summary>
    public void AddClip (GodAudioClip clip) {
        soundMap [clip.ClipName] = clip;
        GodUnityUtil.AddChild (this.gameObject, clip.GameObject);
    }
	
    // Update is called once per frame
    private void Update () {
        // i only advances when the current item stays, because RemoveAt shifts the next item into
        // index i.
        for (int i = 0; i < playingASList.Count; ) {
            if (!playingASList [i].IsMusic && playingASList [i].IsFinished) {
                playingASList [i].Stop ();
            }
            if (playingASList [i].State == ASState.STOPED) {
                InnerAudioSource ias = playingASList [i];
                playingASList.RemoveAt (i);
                // With 6 idle sources already queued, a seventh stopped one is disposed.
                if (idleASQueue.Count < AUDIO_IDLE_LIMIT) {
                    idleASQueue.Enqueue (ias);
                }
                else {
                    ias.Dispose ();
                }
            }
            else {
                i++;
            }
        }
    }

    /// <summary>
    /// Compares with Equals, so only sources in PLAYING that hold that same clip are stopped.
    /// </summary>
    private void StopAudio (GodAudioClip audio) {
        foreach (var ias in playingASList) {
            if (ias.State == ASState.PLAYING && ias.Audio.Equals (audio)) {
                ias.Stop ();
            }
        }
    }

    /// <summary>
    /// Sources in the idle queue entered it in STOPED, which InnerPlay requires; a new one is
    /// created only when the queue is empty.
    /// </summary>
    private InnerAudioSource ApplyAS () {
        InnerAudioSource ias;
        if (idleASQueue.Count > 0) {
            ias = idleASQueue.Dequeue ();
        }
        else {
            ias = new InnerAudioSource (this);
        }
        playingASList.Add (ias);
        return ias;
    }
}
