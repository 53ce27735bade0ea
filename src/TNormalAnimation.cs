/*
 * A minimal base for Update-driven effects. It keeps an isPlaying flag that subclasses check each
 * frame, sets it at Start when isAutoPlay is on, and toggles it through Play and Stop.
 */
using UnityEngine;

public class TNormalAnimation : MonoBehaviour
{
    public delegate void TNormalAnimationFinishedCallBack();

    public float speed = 1;
    public bool isAutoPlay = true;
    public bool isLoop = true;
    public TNormalAnimationFinishedCallBack finshedCallBack;

    protected bool isPlaying;

    private void Start()
    {
        if(isAutoPlay)
        {
            isPlaying = true;
        }
    }

    public virtual void Play()
    {
        isPlaying = true;
    }

    public virtual void Stop()
    {
        isPlaying = false;
    }
}
