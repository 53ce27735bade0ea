// Part of the NGUI stand-in: a widget showing a whole texture.
using UnityEngine;

public class UITexture : UIWidget
{
    public Texture mainTexture;
    public Shader shader;

    /// <summary>Scales the widget to the texture's size.</summary>
    public override void MakePixelPerfect()
    {
        if (mainTexture == null) return;
        transform.localScale = new Vector3(mainTexture.width, mainTexture.height, 1f);
    }
}
