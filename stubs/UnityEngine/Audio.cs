// Part of the engine stand-in (UnityEngine): AudioSource and AudioListener; nothing is heard, the state is kept.
namespace UnityEngine
{
    public class AudioSource : Behaviour
    {
        [System.NonSerialized] bool playing;
        [System.NonSerialized] float startedAt;
        public AudioClip clip { get; set; }
        public float volume { get; set; } = 1f;
        public bool loop { get; set; }
        public bool playOnAwake { get; set; } = true;
        public bool isPlaying
        {
            get { return playing && clip != null && (loop || Time.time - startedAt < clip.length); }
        }
        public void Play() { playing = true; startedAt = Time.time; }
        public void Play(ulong delay) { Play(); }
        /// <summary>
        /// Does nothing here. In Unity, it plays the clip once, scaled by volumeScale.
        /// </summary>
        public void PlayOneShot(AudioClip clip, float volumeScale) { }
        public void Stop() { playing = false; }
    }

    public class AudioListener : Behaviour
    {
    }
}
