// Part of the engine stand-in (UnityEngine): KeyCode.
namespace UnityEngine
{
    public enum KeyCode
    {
        Escape = 27
    }
}
