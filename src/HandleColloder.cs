using UnityEngine;

//处理阻挡物碰撞的问题
public class HandleColloder : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
