// Part of the engine stand-in (UnityEngine): Time, following the clock the host's frame loop gives.
namespace UnityEngine
{
    public static class Time
    {
        static float m_TimeScale = 1f;
        public static float time { get; private set; }
        public static float deltaTime { get; private set; }
        public static float unscaledTime { get; private set; }
        public static float realtimeSinceStartup { get { return unscaledTime; } }
        public static int frameCount { get; private set; }

        internal static void Reset() { time = deltaTime = unscaledTime = 0f; frameCount = 0; m_TimeScale = 1f; }

        internal static void BeginFrame(float dt)
        {
            if (dt < 0f) dt = 0f;
            frameCount++;
            unscaledTime += dt;
            // Unity caps deltaTime at Time.maximumDeltaTime, but here the host's step passes
            // through uncapped.
            deltaTime = dt * m_TimeScale;
            time += deltaTime;
        }
    }
}
