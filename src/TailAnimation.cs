/*
 * Plays a keyframed rig on the object's named children from a TAGP JSON asset, decoded once per
 * asset name into a static cache. LoadFrame fetches the data, and Init maps each named child to
 * its Transform and UIPanel, copies fps and length, and renders frame 0. Each render interpolates
 * position and rotation between the current and next whole frames, and sets alpha and scale on
 * children that carry a UIPanel. ApplyPosition, ApplyRotation and ApplyScale are virtual so that
 * subclasses can remap keyframe values.
 */
using System.Collections.Generic;
using System;
using UnityEngine;
using LitJson;

[AddComponentMenu("DRABEVIO/Animations/Tail Animation")]  
public class TailAnimation : TFramedAniamtion
{
    public TextAsset TAGPText;
    
    protected Dictionary<string, Transform> childTransforms;
    Dictionary<string, UIPanel> childPanels;
    protected TailAnimationData data;


    /// <summary>
    /// Shared cache keyed by asset name, filled by DecodeTAGP.
    /// </summary>
    static Dictionary<string, TailAnimationData> TAGPMap = new Dictionary<string, TailAnimationData>();

    protected override void LoadFrame()
    {
        data = GetTAGPData(TAGPText);
        Init();

    }

    private void Init()
    {
        // The search includes inactive descendants and the object itself; a second matching
        // transform with the same name makes Dictionary.Add throw.
        Transform[] ts = GetComponentsInChildren<Transform>(true);
        childTransforms = new Dictionary<string, Transform>();
        childPanels = new Dictionary<string, UIPanel>();

        for (int i = 0; i < ts.Length; i++)
        {
            Transform t = ts[i];

            for (int j = 0; j < data.info.Children.Length; j++)
            {
                string childrenName = data.info.Children[j].name;
                if (t.name == childrenName)
                {
                    childTransforms.Add(t.name, t);
                    // The panel entry may be null; PlayIntervarl checks it before touching alpha
                    // or scale.
                    childPanels.Add(t.name, t.GetComponent<UIPanel>());
                    break;
                }
            }
        }

        fps = data.info.fps;
        length = data.info.length;
        fframe = 0;
        PlayIntervarl();
    }

    public void InitWithTAGPData(TailAnimationData data)
    {
        this.data = data;
        // Marking the frames as loaded keeps InitFrame from calling LoadFrame, which would replace
        // the supplied data with the TAGPText asset.
        isLoadedFrames = true;
        Init();
    }

    protected override void PlayIntervarl()
    {
        int currentIntFrame = GetFixedIntCurrentFrame();
        int nextIntFrame = GetNextIntFrame();

        // Entry i of the current frame is paired with entry i of the next frame by index, so every
        // frame must list the children in the same order.
        for (int i = 0; i < data.allAnimations[currentFrame].Length; i++)
        {
            TADTransform currentTransform = data.allAnimations[currentIntFrame][i];
            TADTransform nextTransform = data.allAnimations[nextIntFrame][i];
            // In forward play, the blend factor is the fractional part: fframe 3.25 gives frames 3
            // and 4 at t 0.25. Keyframes set x and y only; z comes from the transform.
            SmoothMoveTo(childTransforms[currentTransform.n], ApplyPosition(childTransforms[currentTransform.n].localPosition, currentTransform.x, currentTransform.y),
                ApplyPosition(childTransforms[nextTransform.n].localPosition, nextTransform.x, nextTransform.y), isClock ? fframe - currentIntFrame : currentIntFrame - fframe);
            SmoothRotateTo(childTransforms[currentTransform.n], ApplyRotation(childTransforms[currentTransform.n].localEulerAngles, currentTransform.r),
                ApplyRotation(childTransforms[nextTransform.n].localEulerAngles, nextTransform.r), isClock ? fframe - currentIntFrame : currentIntFrame - fframe);

            if (childPanels[currentTransform.n] != null)
            {
                // Alpha and scale come from the current frame only, with no interpolation.
                childPanels[currentTransform.n].alpha = currentTransform.a;
                childTransforms[currentTransform.n].localScale = ApplyScale(childTransforms[currentTransform.n].localScale, currentTransform.sx, currentTransform.sy);
            }

        }
    }

    public override void Stop()
    {
        // Base Stop sets fframe to 0 when the animation is playing, so this call redraws frame 0.
        base.Stop();
        if (fframe >= 0 && fframe < length)
        {
            PlayIntervarl();
        }
    }


    protected virtual Vector3 ApplyPosition(Vector3 v, float x, float y)
    {
        v.x = x;
        v.y = y;

        return v;
    }

    protected virtual Vector3 ApplyRotation(Vector3 v, float rotation)
    {
        // Keyframe rotation is negated into z: r 90 becomes -90 degrees.
        v.z = -rotation;

        return v;
    }

    protected virtual Vector3 ApplyScale(Vector3 v, float sx, float sy)
    {
        v.x = sx;
        v.y = sy;

        return v;
    }

    protected void SmoothMoveTo(Transform transform, Vector3 current, Vector3 next, float t)
    {
        transform.localPosition = Vector3.Lerp(current, next, t);
    }

    protected void SmoothRotateTo(Transform transform, Vector3 current, Vector3 next, float t)
    {
        // LerpAngle takes the shorter way around, so a blend from 350 to 10 passes through 0
        // rather than 180.
        current.z = Mathf.LerpAngle(current.z, next.z, t);

        transform.localEulerAngles = current;
    }

    /// <summary>
    /// The TAGP text is JSON shaped like TailAnimationData: allAnimations holds one array of child
    /// transforms per frame, info the fps, length and children. Each asset is decoded once.
    /// </summary>
    public static void DecodeTAGP(TextAsset TAGPText)
    {

        // Null assets are ignored, and assets that share a name reuse the first decoded data.
        if (TAGPText == null || TAGPMap.ContainsKey(TAGPText.name))
        {
            return;
        }
        TAGPMap.Add(TAGPText.name, JsonMapper.ToObject<TailAnimationData>(TAGPText.text));
    }

    public static void DecodeTAGP(TextAsset[] TAGPTexts)
    {
        for (int i = 0; i < TAGPTexts.Length; i++)
        {
            DecodeTAGP(TAGPTexts[i]);
        }
    }

    public static TailAnimationData GetTAGPData(TextAsset TAGPText)
    {
        DecodeTAGP(TAGPText);
        return TAGPMap[TAGPText.name];
    }
}

public class TailAnimationData
{
    public TADTransform[][] allAnimations;
    public TADInfo info;
}

public class TADTransform
{
    /// <summary>
    /// Each entry is a per-child keyframe: r is rotation in degrees, x and y are the local
    /// position, sx and sy are the scale, a is the panel alpha, and n is the child name.
    /// </summary>
    public int r;
    public float x;
    public float y;
    public float sx;
    public float sy;
    public float a;
    public String n;
}

public class TADInfo
{
    public int fps;
    public int length;
    public string name;
    public TADChildrenInfo[] Children;

}

public class TADChildrenInfo
{
    public string name;
    public string type;
}
