// Part of the NGUI stand-in: a widget showing one named sprite of an atlas.
using UnityEngine;

public class UISprite : UIWidget
{
    public UIAtlas atlas;
    public string spriteName;

    /// <summary>Scales the widget to the sprite's size in the atlas.</summary>
    public override void MakePixelPerfect()
    {
        UIAtlas.Sprite sprite = atlas != null ? atlas.GetSprite(spriteName) : null;
        if (sprite == null) return;
        transform.localScale = new Vector3(Mathf.Round(sprite.outer.width), Mathf.Round(sprite.outer.height), 1f);
    }
}
