// Part of the engine stand-in (UnityEngine): ParticleSystem; nothing is emitted, the play state is kept on Time.
namespace UnityEngine
{
    public class ParticleSystem : Component
    {
        [System.NonSerialized] bool playing;
        [System.NonSerialized] float startedAt;
        public bool loop { get; set; } = true;
        public bool playOnAwake { get; set; } = true;
        public float duration { get; set; } = 5f;
        public float time { get { return playing ? Time.time - startedAt : 0f; } set { startedAt = Time.time - value; } }
        public bool isPlaying { get { return playing && (loop || Time.time - startedAt < duration); } }
        public bool isPaused { get; private set; }
        public void Play() { Play(true); }
        public void Play(bool withChildren) { ForAll(withChildren, p => { p.playing = true; p.isPaused = false; p.startedAt = Time.time; }); }
        public void Stop() { Stop(true); }
        public void Stop(bool withChildren) { ForAll(withChildren, p => p.playing = false); }
        public void Pause() { Pause(true); }
        public void Pause(bool withChildren) { ForAll(withChildren, p => { p.playing = false; p.isPaused = true; }); }
        public void Clear() { }
        public void Clear(bool withChildren) { }
        void ForAll(bool withChildren, System.Action<ParticleSystem> a)
        {
            if (!withChildren) { a(this); return; }
            foreach (ParticleSystem p in GetComponentsInChildren<ParticleSystem>(true)) a(p);
        }
    }
}
