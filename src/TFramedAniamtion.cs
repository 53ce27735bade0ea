/*
 * A frame-indexed animation whose position fframe is a float that advances by fps times the time
 * step, forward when isClock is set and backward otherwise. Subclasses supply LoadFrame, which
 * runs lazily once before the first use of length, and PlayIntervarl, which renders fframe.
 * OnUpdate wraps or stops at the ends, fires intervalCallBack when at least one whole frame has
 * passed, renders the frame, and then advances.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class TFramedAniamtion : TAnimation
{
    public TFramedAnimationCallBack intervalCallBack;
    public TFramedAnimationCallBack finishedCallBack;
    public float fps = 60;
    public bool isLoop;
    public bool isClock = true; //是否顺时针播放
    private float _length;
    [HideInInspector]
    public float fframe;
    [HideInInspector]
    public bool isLoadedFrames;
    private bool isLoading;
    private float prevIntFrame;

    /// <summary>
    /// Reading length triggers the lazy LoadFrame, since subclasses may set the length there.
    /// </summary>
    [HideInInspector]
    public float length
    {
        get
        {
            InitFrame();
            return _length;
        }
        set
        {
            _length = value;
        }
    }
    [HideInInspector]
    public int currentFrame
    {
        get
        {
            return (int)fframe;
        }
    }

    protected int GetNextIntFrame()
    {
        if (isClock)
        {
            // Example: with length 10, fframe 9.3 gives 10, which is clamped to 9, so the last
            // frame pairs with itself.
            int tint = (int)fframe + 1;
            int temp1 = (int)length;
            return tint >= temp1 ? temp1 - 1 : tint;
        }
        else
        {
            int tint = (int)fframe;
            return tint < 0 ? 0 : tint;
        }
    }

    protected int GetFixedIntCurrentFrame()
    {
        if (isClock)
        {
            return currentFrame;
        }
        else
        {
            return Mathf.FloorToInt(fframe);
        }
    }

    public override void Play()
    {
        Play(0);
    }

    public override void Stop()
    {
        Stop(0);
    }

    public IEnumerator YieldPlay(int frame)
    {
        Play(frame);
        while (_isPlaying)
        {
            yield return new WaitForEndOfFrame();
        }
    }

    public virtual void Play(float frame)
    {
        InitFrame();
        if (!isClock)
        {
            // Reverse play mirrors the start frame: with length 10, frame 0 becomes 9.
            frame = length - frame - 1;
        }

        if (_isPlaying)
        {
            return;
        }
        _isPlaying = true;
        fframe = frame;
        // Placing the previous marker one frame back makes intervalCallBack fire on the first
        // tick.
        prevIntFrame = frame - 1;
        PlayIntervarl();
    }

    public virtual void Stop(int frame)
    {
        if (!isPlaying)
        {
            return;
        }
        _isPlaying = false;
        fframe = frame;
    }

    public void InitFrame()
    {
        // isLoading stops a nested call, such as one through the length getter inside LoadFrame,
        // from starting LoadFrame again.
        if (!isLoadedFrames && !isLoading)
        {
            isLoading = true;
            LoadFrame();
            isLoadedFrames = true;
        }
        isLoading = false;
    }


    public void ShowFrame(float frame)
    {
        InitFrame();
        fframe = frame;
        PlayIntervarl();
    }

    protected override void OnUpdate(float deltaTime)
    {
        if (!_isPlaying) return;

        if (fframe >= length && isClock)
        {
            if (isLoop)
            {
                // Wrapping shifts prevIntFrame by the same amount, so the interval check is
                // unaffected: with length 10, fframe 10.4 becomes 0.4.
                while (fframe >= length)
                {
                    fframe -= length;
                    prevIntFrame -= length;
                }
            }
            else
            {
                // Non-looping play parks on the last frame and fires finishedCallBack once,
                // returning before any rendering.
                Stop((int)length - 1);
                if (finishedCallBack != null)
                {
                    finishedCallBack(this);
                }
                return;
            }
        }
        else if (fframe < 0 && !isClock)
        {
            if (isLoop)
            {
                while (fframe < 0)
                {
                    fframe += length;
                    prevIntFrame += length;
                }
            }
            else
            {
                Stop(0);
                if (finishedCallBack != null)
                {
                    finishedCallBack(this);
                }
                return;
            }
        }

        if (intervalCallBack != null && Mathf.Abs(fframe - prevIntFrame) >= 1)
        {
            intervalCallBack(this);
            prevIntFrame = currentFrame;
        }

        // The frame is rendered before fframe advances; at fps 60 and a step of 0.017, fframe
        // moves 1.02 frames.
        PlayIntervarl();

        if (isClock)
        {
            fframe += fps * deltaTime;
        }
        else
        {
            fframe -= fps * deltaTime;
        }
    }

    protected virtual void LoadFrame()
    {
    }

    protected virtual void PlayIntervarl()
    {
    }

}
