/*
 * Holds the LevelManager's Timer at zero while any of seventeen watched GameObjects still exists,
 * then removes its own GameObject and triggers a stage change. Start clears every flag and finds
 * LM on "Game Manager". Each Update resets the timer, tests the flags, and only afterwards sets
 * flags for objects now reading null, so completion lags detection by one frame.
 */
using UnityEngine;

public class Group_14 : MonoBehaviour {

	/// <summary>
	/// Watched objects, filled in through the Inspector; an empty slot is null and counts as gone
	/// immediately.
	/// </summary>
	public GameObject B1;
	public GameObject B2;
	public GameObject B3;
	public GameObject B4;
	public GameObject B5;
	public GameObject B6;
	public GameObject B7;
	public GameObject B8;
	public GameObject B9;
	public GameObject B10;
	public GameObject B11;
	public GameObject B12;
	public GameObject B13;
	public GameObject B14;
	public GameObject B15;
	public GameObject B16;
	public GameObject B17;

	/// <summary>
	/// Set to true once and never back to false by this class.
	/// </summary>
	private bool B1Hit;
	private bool B2Hit;
	private bool B3Hit;
	private bool B4Hit;
	private bool B5Hit;
	private bool B6Hit;
	private bool B7Hit;
	private bool B8Hit;
	private bool B9Hit;
	private bool B10Hit;
	private bool B11Hit;
	private bool B12Hit;
	private bool B13Hit;
	private bool B14Hit;
	private bool B15Hit;
	private bool B16Hit;
	private bool B17Hit;
	
	// Reference to the LevelManager script
	private LevelManager LM;

	// Use this for initialization
	void Start() {

		//Group 14
		B1Hit = false;
		B2Hit = false;
		B3Hit = false;
		B4Hit = false;
		B5Hit = false;
		B6Hit = false;
		B7Hit = false;
		B8Hit = false;
		B9Hit = false;
		B10Hit = false;
		B11Hit = false;
		B12Hit = false;
		B13Hit = false;
		B14Hit = false;
		B15Hit = false;
		B16Hit = false;
		B17Hit = false;
		
		// Finds LevelManager Script
		LM = GameObject.Find("Game Manager").GetComponent<LevelManager>();
	
	}
	
	// Update is called once per frame
	void Update() {

		// Runs before anything else each frame, so the Timer is zero whenever this group is
		// present.
		LM.Timer = 0;

		// When all blocks have hit the lifts = change level
		if (B1Hit == true && B2Hit == true && B3Hit == true && B4Hit == true && B5Hit == true && B6Hit == true && B7Hit == true && B8Hit == true && B9Hit == true && B10Hit == true && B11Hit == true && B12Hit == true && B13Hit == true && B14Hit == true && B15Hit == true && B16Hit == true && B17Hit == true) 
		{
			// Unity destroys the GameObject only after this frame, so ChangeStage below is still
			// called, and because Update does not run again, it is called once.
			Destroy (gameObject);
			LM.Timer = 0;
			LM.ChangeStage ();
		}
		
		// Example: if B17 first reads null on frame 5, B17Hit is set at the end of that Update and
		// the check above succeeds on frame 6.
		if (B1 == null){
			B1Hit = true;
		}
		if (B2 == null){
			B2Hit = true;
		}
		if (B3 == null){
			B3Hit = true;
		}
		if (B4 == null){
			B4Hit = true;
		}
		if (B5 == null){
			B5Hit = true;
		}
		if (B6 == null){
			B6Hit = true;
		}
		if (B7 == null){
			B7Hit = true;
		}
		if (B8 == null){
			B8Hit = true;
		}
		if (B9 == null){
			B9Hit = true;
		}
		if (B10 == null){
			B10Hit = true;
		}
		if (B11 == null){
			B11Hit = true;
		}
		if (B12 == null){
			B12Hit = true;
		}
		if (B13 == null){
			B13Hit = true;
		}
		if (B14 == null){
			B14Hit = true;
		}
		if (B15 == null){
			B15Hit = true;
		}
		if (B16 == null){
			B16Hit = true;
		}
		if (B17 == null){
			B17Hit = true;
		}
	}
}
