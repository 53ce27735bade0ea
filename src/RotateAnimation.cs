using UnityEngine;

public class RotateAnimation : MonoBehaviour
{
    public float speed = 60;

    // Use this for initialization
    void Start ()
    {
	
	}
	
	// Update is called once per frame
	void Update ()
    {
        // Turns around z at speed degrees per second, using Unity time and not TAnimationTool
        // time.
        gameObject.transform.Rotate(Vector3.forward * speed * Time.deltaTime);
	}
}
