/*
 * When destroyed outside a level load, adds one to the destroyed count of TutorialTwo on "Tutorial
 * 2".
 */
using UnityEngine;

public class ObjectFour : MonoBehaviour {
    // Use this for initialization
    void Start()
    {

    }

    void OnDestroy()
    {
        if (Application.isLoadingLevel) return;
        GameObject.Find("Tutorial 2").GetComponent<TutorialTwo>().ObjectsDestroyed++;
    }
}
