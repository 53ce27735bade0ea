// Part of the NGUI stand-in: small helpers on game objects.
using UnityEngine;

public static class NGUITools
{
    /// <summary>Whether the object is active together with all its parents.</summary>
    public static bool GetActive(GameObject go)
    {
        return go != null && go.activeInHierarchy;
    }
}
