/*
 * Like ObjectOne, reports its destruction to the Tutorial 1 counter.
 */
using UnityEngine;

public class ObjectTwo : MonoBehaviour {


	// Use this for initialization
	void Start () {
	
	}
	
	void OnDestroy()
	{
		// Destruction caused by loading a level is not counted.
		if (Application.isLoadingLevel) return;
		GameObject.Find ("Tutorial 1").GetComponent<TutorialOne> ().ObjectsDestroyed += 1;
	}
}
