/*
 * When destroyed outside a level load, adds one to the destroyed count on the TutorialThree
 * component of the "Tutorial 3" object.
 */
using UnityEngine;

public class ObjectFive : MonoBehaviour {
    // Use this for initialization
    void Start()
    {

    }

    void OnDestroy()
    {
        if (Application.isLoadingLevel) return;
        GameObject.Find("Tutorial 3").GetComponent<TutorialThree>().ObjectsDestroyed++;
    }
}
