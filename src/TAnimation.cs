/*
 * Base for animations that advance on a controlled clock. Each Update picks a time step from
 * TAnimationTool's settings, counts down pending WaitTime entries and passes the step to OnUpdate.
 * Subclasses override Play, Stop and OnUpdate, and the yield helpers let coroutines wait on
 * _isPlaying.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class TAnimation : MonoBehaviour
{
    /// <summary>
    /// When false, isPause is ignored and updates keep running.
    /// </summary>
    [HideInInspector]
    public bool isReceivePause = true;  //是否接受
    [HideInInspector]
    public bool isReceiveTimeScale = true;  //是否接受
    [HideInInspector]
    public bool isPause;
    public bool isAutoPlay;

    protected bool _isPlaying;

    [HideInInspector]
    public bool isPlaying
    {
        get
        {
            return _isPlaying;
        }
    }

    private WaitForEndOfFrame waitForEndofFrame = new WaitForEndOfFrame();

    private Dictionary<int, float> currentWaitTime = new Dictionary<int, float>();
    private List<int> keys = new List<int>();
    protected Vector3 tv3;
    protected Vector2 tv2;
    protected float gap = 0.017f;

    public virtual void Start()
    {
        if (isAutoPlay)
        {
            Play();
        }
    }

    public delegate void MasterFrameAnimationCallBack(MasterFrameAnimation mfa);

    public delegate void TFramedAnimationCallBack(TFramedAniamtion framedAnimation);

    /// <summary>
    /// Plays the animation, then waits until _isPlaying clears, checking once at the end of each
    /// frame.
    /// </summary>
    public virtual IEnumerator YieldPlay()
    {
        Play();
        while (_isPlaying)
        {
            yield return waitForEndofFrame;
        }
    }

    public IEnumerator YiedWaitFinish()
    {
        while (_isPlaying)
        {
            yield return waitForEndofFrame;
        }
    }

    public virtual void Play()
    {
    }

    public virtual void Stop()
    {
    }

    /// <summary>
    /// A coroutine countdown keyed by id. Update subtracts each time step, so the countdown freezes
    /// while the animation is paused. Reusing an id that is still waiting makes Dictionary.Add
    /// throw.
    /// </summary>
    protected IEnumerator WaitTime(float second, int id)
    {
        currentWaitTime.Add(id, second);
        keys.Add(id);
        while (currentWaitTime[id] > 0)
        {
            yield return new WaitForEndOfFrame();
        }
        keys.Remove(id);
        currentWaitTime.Remove(id);
    }

    private void Update()
    {
        if(isReceivePause && isPause)
        {
            return;
        }

        // Step example: when not in real time, with the fixed gap 0.017, isFixedUnRealTime set and
        // deltaTime 0.01, the step is 0.01. A timeScale of 2 then makes it 0.02.
        float gap;
        if(TAnimationTool.isRealTime)
        {
            gap = Time.deltaTime;
        }
        else
        {
            gap = this.gap;
            if(TAnimationTool.isFixedUnRealTime)
            {
                gap = Mathf.Min(this.gap, Time.deltaTime);
            }
        }

        if(isReceiveTimeScale)
        {
            gap *= TAnimationTool.timeScale;
        }

        for (int i = 0; i < keys.Count; i++)
        {
            currentWaitTime[keys[i]] -= gap;
        }

        OnUpdate(gap);
    }

    protected virtual void OnUpdate(float deltaTime)
    {

    }

}
