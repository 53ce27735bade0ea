// Part of the engine stand-in (UnityEngine): Screen, of a fixed size.
namespace UnityEngine
{
    public static class Screen
    {
        public static int width { get; } = 960;
        public static int height { get; } = 640;
    }


}
