/*
 * Holds the stage while thirteen assigned objects remain. Each frame it zeroes the LevelManager
 * timer and marks each reference that has become null. When all thirteen are marked, it destroys
 * itself and calls ChangeStage.
 */
using UnityEngine;

public class Group_9 : MonoBehaviour
{
	public GameObject B1, B2, B3, B4, B5, B6, B7, B8, B9, B10, B11, B12, B13;
	
	private bool B1Hit, B2Hit, B3Hit, B4Hit, B5Hit, B6Hit, B7Hit, B8Hit, B9Hit, B10Hit, B11Hit, B12Hit, B13Hit;
	
	private LevelManager LM;
	
	// Use this for initialization
	void Start ()
	{
		B1Hit = false;
		B2Hit = false;
		B3Hit = false;
		B4Hit = false;
		B5Hit = false;
		B6Hit = false;
		B7Hit  = false;
		B8Hit  = false;
		B9Hit  = false;
		B10Hit  = false;
		B11Hit  = false;
		B12Hit  = false;
		B13Hit  = false;
		
		LM = GameObject.Find ("Game Manager").GetComponent <LevelManager>();
		 
		
	}
	
	// Update is called once per frame
	void Update ()
	{

		// Keeps LevelManager.Timer at zero for as long as this group exists.
		LM.Timer = 0.0f;

		// Runs before this frame's null tests, so the stage change lands one frame after the last
		// object is gone.
		if (B1Hit && B2Hit && B3Hit && B4Hit && B5Hit && B6Hit && B7Hit && B8Hit && B9Hit && B10Hit && B11Hit && B12Hit && B13Hit)
		{
			Destroy (gameObject);
			LM.Timer = 0.0f;
			LM.ChangeStage ();
		}
		
		// Destroyed objects compare equal to null in Unity, and unassigned slots count as hit at
		// once.
		if (B1 == null)
		{
			B1Hit = true;
		}
		
		if (B2 == null)
		{
			B2Hit = true;
		}
		
		if (B3 == null)
		{
			B3Hit = true;
		}
		
		if (B4  == null)
		{
			B4Hit = true;
		}
		
		if (B5 == null)
		{
			B5Hit = true;
		}
		
		if (B6  == null)
		{
			B6Hit = true;
		}
		
		if (B7== null)
		{
			B7Hit  = true; 
		}
		
		if (B8== null)
		{
			B8Hit  = true; 
		}
		
		if (B9== null)
		{
			B9Hit  = true; 
		}
		
		if (B10== null)
		{
			B10Hit  = true; 
		}
		
		if (B11== null)
		{
			B11Hit  = true; 
		}
		
		if (B12== null)
		{
			B12Hit  = true; 
		}
		
		if (B13== null)
		{
			B13Hit  = true; 
		}
	}
}
