// Part of the NGUI stand-in: a text field that keeps what is typed into it in its label and submits it to a receiver.
using UnityEngine;

public class UIInput : MonoBehaviour
{
    public UILabel label;
    /// <summary>Most characters kept; 0 for any number.</summary>
    public int maxChars;
    public bool autoCorrect;
    /// <summary>Whether typing continues the label's text; otherwise the field starts empty when selected.</summary>
    public bool useLabelTextAtStart;
    /// <summary>Label colour while the field is selected.</summary>
    public Color activeColor = Color.white;
    /// <summary>Gets OnSubmit(text) on submit; this object when not set.</summary>
    public GameObject eventReceiver;

    [System.NonSerialized] private string mShownText;
    [System.NonSerialized] private Color mShownColor;

    public string text
    {
        get { return label != null ? label.text : ""; }
    }

    /// <summary>Whether typed text goes here (see UICamera.selectedObject).</summary>
    public bool selected
    {
        get { return UICamera.selectedObject == gameObject; }
        set
        {
            if (value) UICamera.selectedObject = gameObject;
            else if (UICamera.selectedObject == gameObject) UICamera.selectedObject = null;
        }
    }

    void OnSelect(bool isSelected)
    {
        if (label == null) return;
        if (isSelected)
        {
            mShownText = label.text;
            mShownColor = label.color;
            label.color = activeColor;
            if (!useLabelTextAtStart) label.text = "";
        }
        else
        {
            label.color = mShownColor;
            if (label.text.Length == 0 && mShownText != null) label.text = mShownText;
        }
    }

    /// <summary>Typed characters: '\b' deletes the last one, '\n' or '\r' submits, any other is added.</summary>
    void OnInput(string input)
    {
        if (label == null || string.IsNullOrEmpty(input)) return;
        foreach (char ch in input)
        {
            string t = label.text;
            if (ch == '\b')
            {
                if (t.Length > 0) label.text = t.Substring(0, t.Length - 1);
            }
            else if (ch == '\n' || ch == '\r')
            {
                Submit();
                return;
            }
            else if (maxChars <= 0 || t.Length < maxChars)
            {
                label.text = t + ch;
            }
        }
    }

    /// <summary>Ends typing: the field is deselected and the receiver gets OnSubmit(text).</summary>
    public void Submit()
    {
        string t = text;
        mShownText = null;
        selected = false;
        GameObject receiver = eventReceiver != null ? eventReceiver : gameObject;
        receiver.SendMessage("OnSubmit", t, SendMessageOptions.DontRequireReceiver);
    }
}
