/*
 * Shows a pop-up that destroys its own GameObject once a timer of duration seconds, started in
 * Start, runs out.
 */
using UnityEngine;
using System.Collections;

public class PopWindow : MonoBehaviour
{
    private float duration;
    private string message;

    void Start()
    {
        // The coroutine runs on the manager's instance, so that object owns it rather than this
        // pop-up.
        WindowManager.instance.StartCoroutine(RunLifeTime());
    }

    public void Show(msgType type)
    {
    }

    IEnumerator RunLifeTime()
    {
        yield return new WaitForSeconds(duration);
        StopAllCoroutines();
        Destroy(gameObject);
    }

    public class PropMessage
    {

    }

    public enum msgType { needNet}
}
