/*
 * Jitters an object around its rest position by jumping to a random offset inside shakeRange about
 * speed times a second while playing, and puts it back when stopped.
 */
using UnityEngine;

[AddComponentMenu("DRABEVIO/Animations/Shake Animation")]
public class ShakeAnimation : TNormalAnimation
{
    /// <summary>
    /// The default range gives offsets from -10 to +10 on each axis.
    /// </summary>
    public Rect shakeRange = new Rect(-10, -10, 20, 20);
    private Vector3 backupPosition;
    private float currentT;

    void Update()
    {
        if (isPlaying)
        {
            currentT += Time.deltaTime;
            // With speed 5, a new offset is picked every 0.2 seconds; with speed 0, no offset is
            // ever picked.
            if (currentT * speed > 1)
            {
                // Subtracts one interval rather than resetting to zero, so some time is carried into the next
                // interval.
                currentT -= 1f / speed;
                float x = UnityEngine.Random.Range(shakeRange.x, shakeRange.x + shakeRange.width);
                float y = UnityEngine.Random.Range(shakeRange.y, shakeRange.y + shakeRange.height);
                // z is forced to 0 while shaking; Stop restores the saved z.
                TAnimationTool.TranslateTo(gameObject, new Vector3(x + backupPosition.x, y + backupPosition.y, 0));
            }
        }
    }

    public override void Play()
    {
        currentT = 0;
        backupPosition = new Vector3(transform.localPosition.x, transform.localPosition.y, transform.localPosition.z);
        base.Play();
    }

    public override void Stop()
    {
        base.Stop();
        TAnimationTool.TranslateTo(gameObject, backupPosition);
    }

}
