/*
 * Each frame, clamps the main camera's local x to [-1.5, -1.2] and y to [1.83, 2.08], keeps z, and
 * then nudges the camera by the mouse axes.
 */
using UnityEngine;

public class CameraTranslate : MonoBehaviour {
	
	float Timer;
	Vector3 newPos;

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () 
	{

		const float	CameraSpeed = 0.68f;

			
				newPos.x = Camera.main.transform.localPosition.x;
				newPos.y = Camera.main.transform.localPosition.y;
				newPos.z = Camera.main.transform.localPosition.z;
				newPos.x = Mathf.Clamp(newPos.x, -1.5f, -1.2f);
				newPos.y = Mathf.Clamp(newPos.y, 1.83f, 2.08f);
            	Camera.main.transform.localPosition = newPos;
		
		
				// This offset is added after the clamp, so the next frame pulls back any
				// overshoot. Example: Mouse X of 2 at 60 fps moves x by 2 × 0.68 / 60 ≈ 0.023.
				Camera.main.transform.localPosition += new Vector3 (Input.GetAxis("Mouse X") * (CameraSpeed * Time.deltaTime), Input.GetAxis("Mouse Y") * (CameraSpeed * Time.deltaTime), 0.0f); 

	}	
}
