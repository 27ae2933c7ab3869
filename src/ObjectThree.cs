using UnityEngine;

public class ObjectThree : MonoBehaviour {

    public GameObject[] slasher;

    // Use this for initialization
    void Start()
    {

    }

    /// <summary>
    /// Destroying this both counts as one and releases the next four slashers, which stage two
    /// needs to reach 5.
    /// </summary>
    void OnDestroy()
    {
        // Leaving the scene destroys the tutorial as well, so nothing is counted or released then.
        if (Application.isLoadingLevel) return;
        GameObject.Find("Tutorial 2").GetComponent<TutorialTwo>().ObjectsDestroyed++;
        Instantiate(slasher[0], new Vector3(-7, -2.4f, 0), Quaternion.identity);
        Instantiate(slasher[1], new Vector3(-7, 6, 0), Quaternion.identity);
        // Rotated 180 degrees about Y so this one faces the other way from its neighbours.
        Instantiate(slasher[2], new Vector3(7, 4.22f, 0), Quaternion.Euler(new Vector3(0, 180, 0)));
        Instantiate(slasher[0], new Vector3(7, -2.4f, 0), Quaternion.identity);
    }
}
