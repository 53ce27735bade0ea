// Part of the engine stand-in (UnityEngine): Animation with its clips and states (timed on Time, nothing moves), AnimationCurve, Keyframe.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum WrapMode { Default = 0, Once = 1, Loop = 2, PingPong = 4, ClampForever = 8 }

    public class AnimationClip : Object
    {
        /// <summary>
        /// Every clip reports one second here, and wrapMode cannot be set, so it stays Default. In
        /// Unity, length is the clip's real duration and wrapMode is settable.
        /// </summary>
        public float length { get; } = 1f;
        public WrapMode wrapMode { get; }
    }

    public class AnimationState
    {
        internal float startedAt;
        internal bool playing;
        public AnimationState(AnimationClip clip, string name) { this.clip = clip; this.name = name; }
        public AnimationClip clip { get; private set; }
        public string name { get; set; }
        float m_Speed = 1f;
        public float speed { get { return m_Speed; } set { float t = time; m_Speed = value; if (playing) time = t; } }
        public WrapMode wrapMode { get; set; }
        public float length { get { return clip == null ? 0f : clip.length; } }
        public float time { get { return playing ? (Time.time - startedAt) * m_Speed : 0f; } set { startedAt = Time.time - (m_Speed == 0f ? 0f : value / m_Speed); } }
        internal bool running
        {
            get
            {
                if (!playing) return false;
                WrapMode w = wrapMode != WrapMode.Default ? wrapMode : clip != null ? clip.wrapMode : WrapMode.Default;
                return w == WrapMode.Loop || w == WrapMode.PingPong || w == WrapMode.ClampForever || Mathf.Abs(time) < length;
            }
        }
    }

    public class Animation : Behaviour, IEnumerable
    {
        // The clips are what a copy keeps; the play states are made from them on first use.
        List<string> clipNames = new List<string>();
        List<AnimationClip> clips = new List<AnimationClip>();
        [System.NonSerialized] List<AnimationState> states;
        /// <summary>
        /// Nothing ever sets clip, so it stays null and Play() with no name returns false. In
        /// Unity, clip is the settable default clip, and Play() plays it.
        /// </summary>
        public AnimationClip clip { get; }
        WrapMode m_WrapMode;
        // As in the engine, setting the animation's wrap mode sets every state's too.
        public WrapMode wrapMode { get { return m_WrapMode; } set { m_WrapMode = value; foreach (AnimationState s in States()) s.wrapMode = value; } }

        List<AnimationState> States()
        {
            if (states == null)
            {
                states = new List<AnimationState>();
                for (int i = 0; i < clips.Count; i++) states.Add(new AnimationState(clips[i], clipNames[i]) { wrapMode = m_WrapMode });
            }
            if (clip != null && !states.Exists(s => s.clip == clip)) states.Add(new AnimationState(clip, clip.name) { wrapMode = m_WrapMode });
            return states;
        }

        public AnimationState this[string name] { get { return States().Find(s => s.name == name); } }
        public void AddClip(AnimationClip clip, string newName)
        {
            int i = clipNames.IndexOf(newName);
            if (i >= 0) { clipNames.RemoveAt(i); clips.RemoveAt(i); }
            clipNames.Add(newName);
            clips.Add(clip);
            States().RemoveAll(s => s.name == newName);
            States().Add(new AnimationState(clip, newName) { wrapMode = m_WrapMode });
        }
        public AnimationClip GetClip(string name) { AnimationState s = this[name]; return s == null ? null : s.clip; }

        public bool isPlaying { get { return States().Exists(s => s.running); } }

        public bool Play() { return clip != null && Play(clip.name); }
        public bool Play(string animation)
        {
            AnimationState s = this[animation];
            if (s == null) return false;
            foreach (AnimationState o in States()) if (o != s) o.playing = false;
            s.playing = true;
            s.startedAt = Time.time;
            return true;
        }
        /// <summary>
        /// Switches at once with no blending. Unity's CrossFade fades the named animation in, and
        /// the others out, over a default of 0.3 seconds.
        /// </summary>
        public void CrossFade(string animation) { Play(animation); }
        public void Stop() { foreach (AnimationState s in States()) s.playing = false; }
        public IEnumerator GetEnumerator() { return States().ToArray().GetEnumerator(); }
    }

    public struct Keyframe
    {
        public Keyframe(float time, float value, float inTangent, float outTangent) : this()
        {
            this.time = time; this.value = value; this.inTangent = inTangent; this.outTangent = outTangent;
        }
        public float time { get; set; }
        public float value { get; set; }
        public float inTangent { get; set; }
        public float outTangent { get; set; }
        public int tangentMode { get; set; }
    }

    public class AnimationCurve
    {
        List<Keyframe> list = new List<Keyframe>();
        public AnimationCurve(params Keyframe[] keys) { this.keys = keys; }
        public Keyframe[] keys { get { return list.ToArray(); } set { list = new List<Keyframe>(value ?? new Keyframe[0]); list.Sort((a, b) => a.time.CompareTo(b.time)); } }

        // Cubic Hermite between the keys around t, using the keys' tangents; clamped outside.
        public float Evaluate(float t)
        {
            if (list.Count == 0) return 0f;
            if (t <= list[0].time) return list[0].value;
            Keyframe last = list[list.Count - 1];
            if (t >= last.time) return last.value;
            int i = 1;
            while (list[i].time < t) i++;
            Keyframe a = list[i - 1], b = list[i];
            float dt = b.time - a.time;
            if (dt <= 0f) return b.value;
            if (float.IsInfinity(a.outTangent) || float.IsInfinity(b.inTangent)) return a.value;
            float s = (t - a.time) / dt, s2 = s * s, s3 = s2 * s;
            return (2 * s3 - 3 * s2 + 1) * a.value + (s3 - 2 * s2 + s) * dt * a.outTangent
                 + (-2 * s3 + 3 * s2) * b.value + (s3 - s2) * dt * b.inTangent;
        }

        public static AnimationCurve Linear(float timeStart, float valueStart, float timeEnd, float valueEnd)
        {
            float tangent = timeEnd == timeStart ? 0f : (valueEnd - valueStart) / (timeEnd - timeStart);
            return new AnimationCurve(new Keyframe(timeStart, valueStart, 0f, tangent), new Keyframe(timeEnd, valueEnd, tangent, 0f));
        }
    }
}
