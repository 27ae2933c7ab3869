/*
 * Keeps LM.Timer at zero while any of nine watched GameObjects remains. After all read null, it
 * destroys its own GameObject and calls LM.ChangeStage, which runs only once.
 */
using UnityEngine;

public class Group_7 : MonoBehaviour {

	/// <summary>
	/// Inspector-assigned; leaving a slot empty counts it as gone immediately.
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

	private bool B1Hit;
	private bool B2Hit;
	private bool B3Hit;
	private bool B4Hit;
	private bool B5Hit;
	private bool B6Hit;
	private bool B7Hit;
	private bool B8Hit;
	private bool B9Hit;

	// Reference to the LevelManager script
	private LevelManager LM;

	// Use this for initialization
	void Start() {

		//Group 7
		B1Hit = false;
		B2Hit = false;
		B3Hit = false;
		B4Hit = false;
		B5Hit = false;
		B6Hit = false;
		B7Hit = false;
		B8Hit = false;
		B9Hit = false;

		// Finds LevelManager Script
		LM = GameObject.Find("Game Manager").GetComponent<LevelManager>();

	}
	
	// Update is called once per frame
	void Update() {

		LM.Timer = 0;

		// When all blocks have hit the lifts = change level
		if (B1Hit == true && B2Hit == true && B3Hit == true && B4Hit == true && B5Hit == true &&	B6Hit == true && B7Hit == true && B8Hit == true && B9Hit == true) 
		{
			// The destroy is deferred to the frame's end, so both calls below still run this
			// frame.
			Destroy (gameObject);
			LM.Timer = 0;
			LM.ChangeStage ();
		}
		
		// Unity's == treats destroyed objects as null; each flag set here is first tested on the
		// next Update.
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
	}
}
