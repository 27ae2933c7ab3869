/*
 * Matches the object's world rotation to the camera flags on the Game Manager's CameraManager: 0,
 * 90, 270 or 180 degrees about z.
 */
using UnityEngine;

public class MaintainRot : MonoBehaviour
	
{
	private CameraManager CamM;

	// Use this for initialization
	void Start ()
	{
	
		CamM = GameObject.Find ("Game Manager").GetComponentInChildren <CameraManager>();

	}
	
	// Update is called once per frame
	void Update ()
	{
		// The first true flag wins, and with none set the rotation is left unchanged.
		if (CamM.bCamisNormal == true)
		{
			gameObject.transform.eulerAngles = new Vector3 (0,0,0);
		}

		else if (CamM.bCamisLeft == true)
		{
			gameObject.transform.eulerAngles = new Vector3 (0,0,90);
		}

		else if (CamM.bCamisRight == true)
		{
			gameObject.transform.eulerAngles = new Vector3 (0,0,270);
		}

		else if (CamM.bCamisDown == true)
		{
			gameObject.transform.eulerAngles = new Vector3 (0,0,180);
		}
	}
}
