// Stands in for Unity's AudioSource and AudioClip: nothing is heard; a source keeps its settings. A clip
// from a bundle is a blank placeholder.
namespace UnityEngine
{
    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public AudioSource()
        {
            volume = 1f;
            pitch = 1f;
            playOnAwake = true;
        }

        public AudioClip clip { get; set; }
        public bool loop { get; set; }
        public bool mute { get; set; }
        public float pitch { get; set; }
        public bool playOnAwake { get; set; }
        public float volume { get; set; }

        private bool playing;

        // A blank clip has no length, so a source that doesn't loop is over as soon as it plays.
        public bool isPlaying
        {
            get { return playing && loop; }
        }

        // 没有声音设备: 播放与停止都不发声
        public void Play()
        {
            playing = true;
        }

        public void PlayDelayed(float delay)
        {
            playing = true;
        }

        public void Stop()
        {
            playing = false;
        }
    }
}
