/*
 * Turns the object about its z axis at 25 degrees per second.
 */
using UnityEngine;

public class Spin_Head : MonoBehaviour {

	void Start () {
	
	}
	
	void Update () {
		gameObject.transform.Rotate (new Vector3 (0,0,25)*Time.deltaTime);
	}
}
