// Part of the engine stand-in (UnityEngine): Screen, sized by the host.
namespace UnityEngine
{
    public static class Screen
    {
        public static int width { get; private set; } = 960;
        public static int height { get; private set; } = 640;
    }


}
