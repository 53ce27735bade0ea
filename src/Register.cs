/*
 * Empty component: its Start and Update methods have no body.
 */
using UnityEngine;

public class Register : MonoBehaviour {

	void Start () {
	
	}
	
	void Update () {
	
	}
}
