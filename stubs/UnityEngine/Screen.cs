// Part of the engine stand-in (UnityEngine): Screen, sized by the host.
namespace UnityEngine
{
    public static class Screen
    {
        public static int width { get; private set; } = 960;
        public static int height { get; private set; } = 640;
        public static bool fullScreen { get; set; }
        public static void SetResolution(int w, int h, bool full) { width = w; height = h; fullScreen = full; }
    }


}
