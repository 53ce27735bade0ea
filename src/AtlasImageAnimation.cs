using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 图集帧动画: 播放同一图集中 FirstName 加序号命名的精灵, 如 Snail0 到 Snail6
/// </summary>
public class AtlasImageAnimation : TFramedAniamtion
{
    public string FirstName;

    private UISprite sprite;
    private List<string> frames = new List<string>();

    /// <summary>
    /// Frames are ordered by their number, so Connect10 comes after Connect9. With no matching
    /// sprite the current sprite is the only frame.
    /// </summary>
    protected override void LoadFrame()
    {
        sprite = GetComponent<UISprite>();
        SortedDictionary<int, string> found = new SortedDictionary<int, string>();
        if (sprite.atlas != null)
        {
            foreach (UIAtlas.Sprite s in sprite.atlas.spriteList)
            {
                int index;
                if (s.name.StartsWith(FirstName) && int.TryParse(s.name.Substring(FirstName.Length), out index) && index >= 0)
                {
                    found[index] = s.name;
                }
            }
        }
        frames = new List<string>(found.Values);
        if (frames.Count == 0)
        {
            frames.Add(sprite.spriteName);
        }
        length = frames.Count;
    }

    protected override void PlayIntervarl()
    {
        sprite.spriteName = frames[Mathf.Clamp(GetFixedIntCurrentFrame(), 0, frames.Count - 1)];
    }
}
