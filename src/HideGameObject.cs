/*
 * Destroys its own game object hideTime seconds after Start runs.
 */
using UnityEngine;
using System.Collections;

public class HideGameObject : MonoBehaviour {

	/// <summary>
	/// Read once when the wait begins; later changes don't shorten or extend it.
	/// </summary>
	public float hideTime = 0.3f;

	void Start () 
	{
		StartCoroutine(RunTime());
	}

	IEnumerator RunTime()
	{
		yield return new WaitForSeconds(hideTime);
		Destroy(gameObject);
		StopAllCoroutines();
	}

}
