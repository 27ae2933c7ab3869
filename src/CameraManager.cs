/*
 * Rolls the main camera about its Z axis to one of four fixed angles and records which one is
 * current in four flags, leaving exactly one of them true after each call.
 */
using UnityEngine;

public class CameraManager : MonoBehaviour 
{

	public GameObject MainCam;
	public bool bCamisNormal = true;
	public bool bCamisDown;
	public bool bCamisLeft;
	public bool bCamisRight;

	void Start()
	{
	}

	void Update()
	{
	}

	public void SetCameraLeft()
	{
		// Left is a 90 degree roll, Right is 270 (the same as -90), and Down is 180, which turns
		// the view upside down; assigning the whole eulerAngles vector also zeroes any X and Y
		// rotation.
		MainCam.transform.eulerAngles = new Vector3(0.0f, 0.0f, 90.0f);
		
		bCamisNormal = false;
		bCamisDown = false;
		bCamisLeft = true;
		bCamisRight = false;
		
	}
	
	public void SetCameraNormal()
	{
		MainCam.transform.eulerAngles = new Vector3(0.0f, 0.0f, 0.0f);
		
		bCamisNormal = true;
		bCamisDown = false;
		bCamisLeft = false;
		bCamisRight = false;
	}
	
	public void SetCameraRight()
	{
		MainCam.transform.eulerAngles = new Vector3(0.0f, 0.0f, 270.0f);
		bCamisNormal = false;
		bCamisDown = false;
		bCamisLeft = false;
		bCamisRight = true;
	}
	
	public void SetCameraDown()
	{
		MainCam.transform.eulerAngles = new Vector3(0.0f, 0.0f, 180.0f);
		
		bCamisNormal = false;
		bCamisDown = true;
		bCamisLeft = false;
		bCamisRight = false;
		
	}
}
