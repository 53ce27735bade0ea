// Part of the NGUI stand-in: an atlas, the material of a sheet and the named regions (sprites) on it.
using System.Collections.Generic;
using UnityEngine;

public class UIAtlas : MonoBehaviour
{
    public class Sprite
    {
        public string name;
        public Rect outer;
        public Rect inner;
        public bool rotated;
        public float paddingLeft, paddingRight, paddingTop, paddingBottom;
    }

    public Material spriteMaterial;
    public List<Sprite> spriteList = new List<Sprite>();

    /// <summary>The sprite with this exact name, or null.</summary>
    public Sprite GetSprite(string name)
    {
        if (string.IsNullOrEmpty(name) || spriteList == null) return null;
        foreach (Sprite s in spriteList)
        {
            if (s != null && s.name == name) return s;
        }
        return null;
    }
}
