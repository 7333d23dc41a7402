// Stand-in for Unity's UnityEngine.AudioSource: no sound is made. The source keeps its clip, volume, pitch, loop,
// mute and playOnAwake; Play starts the clip, which counts as playing until the clip's length has passed (in real
// time, faster or slower with pitch) unless it loops; Pause, UnPause and Stop work as in Unity; a source whose
// playOnAwake is on plays its clip when it is enabled. PlayOneShot plays a clip alongside, without changing the
// source's clip, and the source counts as playing until that clip has ended too.
namespace UnityEngine
{
    public class AudioSource : Behaviour
    {
        private bool playing;
        private bool paused;
        private double oneShotEnd;

        public AudioClip clip { get; set; }

        public float volume { get; set; } = 1f;

        public float pitch { get; set; } = 1f;

        public bool loop { get; set; }

        public bool mute { get; set; }

        public bool playOnAwake { get; set; } = true;

        // Seconds into the clip.
        public float time { get; set; }

        public bool isPlaying
        {
            get { return (playing || Time.m_Realtime < oneShotEnd) && !paused; }
        }

        public void Play()
        {
            if (clip == null)
            {
                return;
            }
            playing = true;
            paused = false;
            time = 0f;
        }

        public void Stop()
        {
            playing = false;
            paused = false;
            time = 0f;
            oneShotEnd = 0;
        }

        public void Pause()
        {
            if (playing)
            {
                paused = true;
            }
        }

        public void UnPause()
        {
            paused = false;
        }

        public void PlayOneShot(AudioClip clip)
        {
            PlayOneShot(clip, 1f);
        }

        public void PlayOneShot(AudioClip clip, float volumeScale)
        {
            if (clip == null)
            {
                Debug.LogWarning("PlayOneShot was called with a null AudioClip.");
                return;
            }
            oneShotEnd = System.Math.Max(oneShotEnd, Time.m_Realtime + clip.length / Mathf.Max(Mathf.Abs(pitch), 0.01f));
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
            if (!playing || paused)
            {
                return;
            }
            time += Time.unscaledDeltaTime * Mathf.Abs(pitch);
            float length = clip != null ? clip.length : 0f;
            if (time >= length)
            {
                if (loop && length > 0f)
                {
                    time %= length;
                }
                else if (!loop)
                {
                    Stop();
                }
            }
        }
    }
}
