/*
 * Reports this object's destruction to the Tutorial 4 counter.
 */
using UnityEngine;

public class ObjectSix : MonoBehaviour {


	// Use this for initialization
	void Start () {
	
	}
	
	void OnDestroy()
	{
		if (Application.isLoadingLevel) return;
		// TutorialFour reveals the rest of the gameplay once this count reaches two.
		GameObject.Find ("Tutorial 4").GetComponent<TutorialFour> ().ObjectsDestroyed += 1;
	}
}
