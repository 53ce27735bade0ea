// Part of the engine stand-in (UnityEngine): Input, holding the mouse, touch and key state the host sets.
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Input
    {
        static Vector3 mouse, lastFrameMouse;
        static readonly HashSet<int> buttonsHeld = new HashSet<int>(), buttonsDown = new HashSet<int>(), buttonsUp = new HashSet<int>();
        static readonly HashSet<KeyCode> keysHeld = new HashSet<KeyCode>(), keysDown = new HashSet<KeyCode>();
        static Touch[] touches = new Touch[0];

        public static Vector3 mousePosition { get { return mouse; } }
        public static bool GetMouseButtonDown(int button) { return buttonsDown.Contains(button); }
        public static bool GetMouseButtonUp(int button) { return buttonsUp.Contains(button); }
        public static bool GetKeyDown(KeyCode key) { return keysDown.Contains(key); }
        // "Mouse X"/"Mouse Y" follow the first touch's move, or else the mouse's since the last frame (0.1 a pixel).
        public static float GetAxis(string axisName)
        {
            Vector2 d = touches.Length > 0 ? touches[0].deltaPosition : (Vector2)(mouse - lastFrameMouse);
            if (axisName == "Mouse X") return d.x * 0.1f;
            if (axisName == "Mouse Y") return d.y * 0.1f;
            // Any other axis name gives 0 here, even a default Input Manager axis such as
            // "Horizontal". Unity reads those axes and throws an ArgumentException for a name it
            // does not define.
            return 0f;
        }
        public static int touchCount { get { return touches.Length; } }
        public static Touch GetTouch(int index) { return touches[index]; }

        // ---- host side
        public static void SetMousePosition(Vector3 position) { mouse = position; }
        public static void PressMouseButton(int button) { if (buttonsHeld.Add(button)) buttonsDown.Add(button); }
        public static void ReleaseMouseButton(int button) { if (buttonsHeld.Remove(button)) buttonsUp.Add(button); }
        public static void PressKey(KeyCode key) { if (keysHeld.Add(key)) keysDown.Add(key); }
        public static void ReleaseKey(KeyCode key) { keysHeld.Remove(key); }
        /// <summary>The fingers on the screen from the next frame on; none clears them.</summary>
        public static void SetTouches(params Touch[] fingers) { touches = fingers; }

        internal static void Reset()
        {
            buttonsHeld.Clear(); keysHeld.Clear(); touches = new Touch[0];
            mouse = lastFrameMouse = Vector3.zero;
            EndFrame();
        }

        internal static void EndFrame()
        {
            buttonsDown.Clear(); buttonsUp.Clear(); keysDown.Clear();
            lastFrameMouse = mouse;
        }
    }

    public struct Touch
    {
        public Touch(Vector2 position, Vector2 deltaPosition, TouchPhase phase)
        {
            this.position = position; this.deltaPosition = deltaPosition; this.phase = phase;
        }

        public Vector2 position { get; }
        public Vector2 deltaPosition { get; }
        public TouchPhase phase { get; }
    }

    /// <summary>
    /// Unity also defines Began = 0, Stationary, Ended and Canceled. Here a default Touch has phase
    /// 0, which has no name.
    /// </summary>
    public enum TouchPhase { Moved = 1 }
}
