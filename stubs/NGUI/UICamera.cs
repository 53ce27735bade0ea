// Part of the NGUI stand-in: sends an object the messages a touch on it would (OnPress, OnDrag, OnClick, OnSelect, OnInput).
using UnityEngine;

public class UICamera : MonoBehaviour
{
    /// <summary>The state of one touch while its messages are sent.</summary>
    public class MouseOrTouch
    {
        public Vector2 delta;
        public Vector2 totalDelta;
        public GameObject pressed;
    }

    /// <summary>A touch that moved further than this (in UI units) is a drag, not a click.</summary>
    private const float clickThreshold = 40f;
    /// <summary>Two clicks on one object within this many seconds make a double click.</summary>
    private const float doubleClickTime = 0.25f;

    public bool allowMultiTouch = true;

    /// <summary>The touch whose message is being sent; null between messages.</summary>
    public static MouseOrTouch currentTouch;

    private static MouseOrTouch mTouch = new MouseOrTouch();
    private static GameObject mSelected;
    private static GameObject mLastClicked;
    private static float mLastClickTime = -1f;

    /// <summary>The object that gets typed text; changing it sends OnSelect(false) to the old one and OnSelect(true) to the new.</summary>
    public static GameObject selectedObject
    {
        get { return mSelected; }
        set
        {
            if (mSelected == value) return;
            GameObject old = mSelected;
            mSelected = value;
            if (old != null) Notify(old, "OnSelect", false);
            if (value != null && mSelected == value) Notify(value, "OnSelect", true);
        }
    }

    /// <summary>Whether a touch can reach the object: it is active and its collider, if any, is enabled.</summary>
    public static bool IsTouchable(GameObject go)
    {
        if (go == null || !NGUITools.GetActive(go)) return false;
        Collider col = go.GetComponent<Collider>();
        return col == null || col.enabled;
    }

    /// <summary>Touches the object: selects it and sends OnPress(true). False when the object can't be touched.</summary>
    public static bool Press(GameObject go)
    {
        if (!IsTouchable(go)) return false;
        if (mTouch.pressed != null) Release();
        mTouch.pressed = go;
        mTouch.delta = Vector2.zero;
        mTouch.totalDelta = Vector2.zero;
        selectedObject = go;
        Notify(go, "OnPress", true);
        return true;
    }

    /// <summary>Moves the pressed touch by delta (UI units) and sends OnDrag(delta) to the pressed object.</summary>
    public static void Drag(Vector2 delta)
    {
        if (mTouch.pressed == null) return;
        mTouch.delta = delta;
        mTouch.totalDelta += delta;
        Notify(mTouch.pressed, "OnDrag", delta);
    }

    /// <summary>Lifts the touch: OnPress(false), then OnClick (and OnDoubleClick for a quick second click) unless it was dragged away.</summary>
    public static void Release()
    {
        GameObject go = mTouch.pressed;
        if (go == null) return;
        mTouch.delta = Vector2.zero;
        Notify(go, "OnPress", false);
        bool click = mTouch.totalDelta.magnitude < clickThreshold;
        if (click && NGUITools.GetActive(go))
        {
            Notify(go, "OnClick", null);
            float now = Time.realtimeSinceStartup;
            if (mLastClicked == go && mLastClickTime >= 0f && now - mLastClickTime < doubleClickTime)
            {
                Notify(go, "OnDoubleClick", null);
                mLastClicked = null;
            }
            else
            {
                mLastClicked = go;
                mLastClickTime = now;
            }
        }
        mTouch.pressed = null;
    }

    /// <summary>A tap on the object: Press then Release. False when the object can't be touched.</summary>
    public static bool Click(GameObject go)
    {
        if (!Press(go)) return false;
        Release();
        return true;
    }

    /// <summary>Types text into the selected object (OnInput): '\b' deletes a character, '\n' submits.</summary>
    public static void Type(string text)
    {
        if (mSelected != null) Notify(mSelected, "OnInput", text);
    }

    private static void Notify(GameObject go, string message, object arg)
    {
        MouseOrTouch previous = currentTouch;
        currentTouch = mTouch;
        try
        {
            if (arg == null) go.SendMessage(message, SendMessageOptions.DontRequireReceiver);
            else go.SendMessage(message, arg, SendMessageOptions.DontRequireReceiver);
        }
        finally
        {
            currentTouch = previous;
        }
    }
}
