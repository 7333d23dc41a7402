// Stand-in for Unity's UnityEngine.AudioSource: no sound is made. The source keeps its clip, volume and
// playOnAwake; Play starts the clip, which counts as playing until the clip's length has passed (in real time);
// Stop works as in Unity; a source whose playOnAwake is on plays its clip when it is enabled, and a disabled one
// stops. PlayOneShot plays a clip alongside, without changing the source's clip, and the source counts as playing
// until that clip has ended too.
namespace UnityEngine
{
    public class AudioSource : Behaviour
    {
        private bool playing;
        private float elapsed;
        private double oneShotEnd;

        public AudioClip clip { get; set; }

        public float volume { get; set; } = 1f;

        public bool playOnAwake { get; set; } = true;

        public bool isPlaying
        {
            get { return playing || Time.m_Realtime < oneShotEnd; }
        }

        public void Play()
        {
            if (clip == null)
            {
                return;
            }
            playing = true;
            elapsed = 0f;
        }

        public void Stop()
        {
            playing = false;
            oneShotEnd = 0;
        }

        public void PlayOneShot(AudioClip clip)
        {
            if (clip == null)
            {
                Debug.LogWarning("PlayOneShot was called with a null AudioClip.");
                return;
            }
            oneShotEnd = System.Math.Max(oneShotEnd, Time.m_Realtime + clip.length);
        }

        private void OnEnable()
        {
            if (playOnAwake && clip != null)
            {
                Play();
            }
        }

        private void OnDisable()
        {
            Stop();
        }

        private void Update()
        {
            if (!playing)
            {
                return;
            }
            elapsed += Time.unscaledDeltaTime;
            if (clip == null || elapsed >= clip.length)
            {
                Stop();
            }
        }
    }
}
