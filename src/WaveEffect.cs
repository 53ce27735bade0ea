/*
 * Plays a scale wave through UITool using the range and duration arrays, ending at the scale
 * captured on first initialization. With isClickShow set, a BoxCollider is ensured so clicks can
 * reach OnClick. play and yiledPlay run Start first if it has not run yet, so the rest scale is
 * recorded even when they are called early.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Wave Effect
/// </summary>
public class WaveEffect : MonoBehaviour
{
    public float[] range = new float[] { 1f, 1.2f, 1f };
    public float[] duration = new float[] { 0.3f, 0.5f };
    public bool isClickShow;
    private Vector3 oldScale;
    private bool mStart = false;

    void Start()
    {
        if (!mStart)
        {
            oldScale = transform.localScale;
            if (isClickShow)
            {
                TAnimationTool.CheckComponent<BoxCollider>(gameObject);
            }
            mStart = true;
        }
    }

    void OnClick()
    {
        if (isClickShow)
            play();
    }

    public virtual void play()
    {
        if (!mStart)
        {
            this.Start();
        }
        UITool.showWaveEffect(transform, oldScale, range, duration);
    }

    public virtual IEnumerator yiledPlay()
    {
        if (!mStart)
        {
            this.Start();
        }

        return UITool.yieldShowWaveEffect(transform, oldScale, range, duration);
    }
}
