/*
 * Drives a spinning frame counter through four phases: a speed-up along speedUpCurve, a cruise at
 * maxSpeed for maxDuration seconds, a run up to a computed slow-down point, and a slow-down along
 * slowDownCurve that lands exactly on the requested frame. Play(startFrame, targetFrame) resets
 * the state, and OnUpdate advances it using the time step from TAnimation. callBack reports
 * realFrame on every tick and once more at the end. _currentStep holds the phase, with -1 meaning
 * idle.
 */
using UnityEngine;

/// <summary>
/// 跑马灯动画
/// </summary>
public class MasterFrameAnimation : TAnimation
{
    public TAnimation.MasterFrameAnimationCallBack callBack;
    /// <summary>
    /// The default curves climb linearly from 0 to 28 frames over 3 seconds.
    /// </summary>
    public AnimationCurve speedUpCurve = AnimationCurve.Linear(0, 0, 3, 28);
    public AnimationCurve slowDownCurve = AnimationCurve.Linear(0, 0, 3, 28);

    public float maxSpeed;
    public float minSpeed;
    public float maxDuration;
    public int speedUpFrameLength;

    public int slowDownFrameLength;
    public int animationFrameLength;
    public int targetFrame;
    public int realFrame;
    public float fframe;

    private int startFrame;
    private int currentFrame;
    private float innerKeyTime;
    private int slowDownStartFrame;
    private int tempFrameAtStart;//记录开始时,速度转换时间的当前帧
    private float tempSpeed;
    private int _currentStep = -1;//当前步数

    public int currentStep { get { return _currentStep; } }

    /// <summary>
    /// This overload is disabled; callers must use Play(startFrame, targetFrame) so that the start
    /// and target frames are set.
    /// </summary>
    public override void Play()
    {
        Debug.LogError("请调用另外一个带参数的Play方法,此方法不起作用!");
    }

    public override void Stop()
    {
        _isPlaying = false;
    }

    /// <param name="startFrame">大于等于0</param>
    /// <param name="targetFrame">大于等于startFrame</param>
    public void Play(int startFrame, int targetFrame)
    {
        // targetFrame is given as a position within one cycle of animationFrameLength frames and
        // is rebased onto the current cycle when cruising ends.
        this.targetFrame = targetFrame;
        this.startFrame = startFrame;
        innerKeyTime = 0;
        _currentStep = 0;
        _isPlaying = true;
    }

    protected override void OnUpdate(float deltaTime)
    {
        if (!_isPlaying) return;
        switch (_currentStep)
        {
            case 0:
                innerKeyTime += deltaTime;
                currentFrame = startFrame + (int)speedUpCurve.Evaluate(innerKeyTime);
                fframe = startFrame + speedUpCurve.Evaluate(innerKeyTime);
                // The threshold is absolute, not relative to startFrame, so a startFrame already
                // at or past speedUpFrameLength leaves this phase on the first tick.
                if (currentFrame >= speedUpFrameLength)
                {
                    tempFrameAtStart = currentFrame;
                    innerKeyTime = 0;//重置为0
                    tempSpeed = 0;
                    _currentStep = 1;
                }
                break;
            case 1:
                innerKeyTime += deltaTime;
                // tempSpeed accumulates distance, not speed: maxSpeed frames per second times the
                // time elapsed since the phase began.
                tempSpeed += maxSpeed * deltaTime;
                currentFrame = tempFrameAtStart + (int)tempSpeed;
                fframe = tempFrameAtStart + tempSpeed;
                if (innerKeyTime >= maxDuration)
                {
                    int sizePerBlock = slowDownFrameLength;
                    // Example with animationFrameLength 10, slowDownFrameLength 8, currentFrame 57
                    // and targetFrame 3: the rebased target 53 is raised to 63 and then 73, the
                    // first value more than 8 frames ahead, so the slow-down starts at 65.
                    int multipleFrame = currentFrame / animationFrameLength;
                    //这个变化可能还是蛮难理解
                    targetFrame = multipleFrame * animationFrameLength + targetFrame;
                    while (targetFrame - currentFrame <= sizePerBlock)
                    {
                        targetFrame += animationFrameLength;
                    }
                    slowDownStartFrame = targetFrame - sizePerBlock;
                    tempFrameAtStart = currentFrame;//reset为currentFrame
                    tempSpeed = 0;
                    innerKeyTime = 0;
                    _currentStep = 2;
                }
                break;
            case 2:
                innerKeyTime += deltaTime;
                tempSpeed += maxSpeed * deltaTime;
                currentFrame = tempFrameAtStart + (int)tempSpeed;
                fframe = tempFrameAtStart + tempSpeed;
                if ((currentFrame - slowDownStartFrame) >= 0)
                {
                    // fframe snaps to slowDownStartFrame so that the slow-down curve starts from
                    // that exact frame.
                    fframe = slowDownStartFrame;
                    innerKeyTime = 0;
                    _currentStep = 3;
                }
                break;
            case 3:
                innerKeyTime += deltaTime;
                currentFrame = slowDownStartFrame + (int)slowDownCurve.Evaluate(innerKeyTime);
                fframe = slowDownStartFrame + slowDownCurve.Evaluate(innerKeyTime);
                // This phase ends only once slowDownCurve has added at least slowDownFrameLength
                // frames, since that is the gap to targetFrame.
                if (currentFrame >= targetFrame)
                {
                    fframe = targetFrame;
                    realFrame = targetFrame;
                    _currentStep = -1;
                    Stop();
                    if (callBack != null)
                    {
                        callBack(this);
                    }

                    return;
                }
                break;
            default:
                break;
        }
        if (_currentStep != -1)
        {
            realFrame = currentFrame;
            if (callBack != null)
            {
                callBack(this);
            }


        }
    }

}
