using UnityEngine;

/// <summary>
/// 引导遮罩: 遮罩材质的着色器把整屏压暗, 只留出 clipRect, clipRect1, clipRect2 三个屏幕像素矩形
/// </summary>
public class ClipShader : MonoBehaviour
{
    public Rect clipRect;
    public Rect clipRect1;
    public Rect clipRect2;

    private Material material;

    /// <summary>
    /// Takes this overlay's own material and hands it the three rects.
    /// </summary>
    public void Join()
    {
        material = renderer.material;
        RefrashClip(clipRect, "_ClipRect");
        RefrashClip(clipRect1, "_ClipRect1");
        RefrashClip(clipRect2, "_ClipRect2");
    }

    /// <summary>
    /// name is the shader property the rect goes to, and says which of the three rects it replaces.
    /// </summary>
    public void RefrashClip(Rect rect, string name)
    {
        switch (name)
        {
            case "_ClipRect":
                clipRect = rect;
                break;
            case "_ClipRect1":
                clipRect1 = rect;
                break;
            case "_ClipRect2":
                clipRect2 = rect;
                break;
        }
        material.SetVector(name, new Vector4(rect.x, rect.y, rect.width, rect.height));
    }

    public void SetAlpha(float alpha)
    {
        Color color = material.color;
        color.a = alpha;
        material.color = color;
    }
}
