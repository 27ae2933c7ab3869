using UnityEngine;

/// <summary>
/// Shakes the camera for a set time around the position recorded when it was enabled.
/// </summary>
public class CameraShake : MonoBehaviour {

    public Transform camTransform;  //main camera

    private float shake;  // remaining shake duration
    public float shakeAmount = 0.7f; //shaker power
    public float decreaseFactor = 1.0f; // camera recover speed

    private Vector3 originalPos;  //camera's original position

    void Awake()
    {
        if (camTransform == null) //initializes camera
        {
            // With no camera assigned, the object this script is on is shaken.
            camTransform = GetComponent(typeof(Transform)) as Transform;
        }
    }

    void OnEnable() //initializes original position
    {
        // The rest position is taken on enable, so moving the camera later while shaking snaps it
        // back to this point.
        originalPos = camTransform.localPosition;
    }

    public void Shake(float i)
    {
        // This replaces any shake still running instead of adding to it; e.g. Shake(0.5) with
        // decreaseFactor 1 lasts half a second.
        shake = i; //call the shake function with i
    }

    void Update()
    {
        if (shake > 0) //if there is shock
        {
            // Offsets reach up to shakeAmount in every direction, z included.
            camTransform.localPosition = originalPos + Random.insideUnitSphere * shakeAmount;
            //move camera randomly around its original position every frame

            shake -= Time.deltaTime * decreaseFactor; // recover the shaking
        }
        else //if not , leave camera position
        {
            shake = 0f;
            // Writing the rest position every idle frame blocks any other script from moving this
            // transform.
            camTransform.localPosition = originalPos;
        }
    }
}
