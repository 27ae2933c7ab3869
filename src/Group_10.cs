/*
 * Watches sixteen bricks assigned in the editor and clears the stage once all of them are gone.
 * Each frame, Update sets a flag for each brick whose reference reads null. The test of all flags
 * runs before those checks, so the stage clears one frame after the last brick goes. On clearing
 * it makes the Game Manager's Smiley smile, adds 100 health to the HealthBar under the main
 * camera, destroys this group and asks LevelManager to change stage.
 */
using UnityEngine;

public class Group_10 : MonoBehaviour {

	public GameObject B1;						// These objects are lined up with their brick in the Unity Editor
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

	/// <summary>
	/// After Start, each flag only ever goes from false to true.
	/// </summary>
	private bool B1Hit;							// Bricks are destroyed if hit, and the corresponding boolean is set to true.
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

	private LevelManager LM;
	private HealthBar H_bar;
	private Smiley smiley;

	// Use this for initialization
	void Start () {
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
		// Update uses all three of these references, so the components must exist before the first
		// frame.
		LM = GameObject.Find("Game Manager").GetComponent<LevelManager>();
		smiley = GameObject.Find("Game Manager").GetComponent<Smiley>();
		H_bar = Camera.main.GetComponentInChildren<HealthBar>();
	}
	
	// Update is called once per frame
	void Update () {
		// Timer is held at zero on every frame while this group is alive.
		LM.Timer = 0;
		if (B1Hit == true && B2Hit == true && B3Hit == true && B4Hit == true && B5Hit == true && B6Hit == true && B7Hit == true && B8Hit == true && B9Hit == true && B10Hit == true && B11Hit == true && B12Hit == true && B13Hit == true && B14Hit == true && B15Hit == true && B16Hit == true)	// This is how the stage is cleared. When all bricks are destroyed i.e. true.
		{
			smiley.Smile();
			H_bar.AddHealth(100);
			// Destroy is deferred to the end of the frame, so the brick checks below still run
			// once more.
			Destroy(gameObject);
			LM.Timer = 0;
			LM.ChangeStage();

		}

		// A destroyed Unity object compares equal to null, which is how a removed brick is
		// detected; an unassigned slot also reads null and counts as cleared from the start.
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
		if (B4 == null)
		{
			B4Hit = true;
		}
		if (B5 == null)
		{
			B5Hit = true;
		}
		if (B6 == null)
		{
			B6Hit = true;
		}
		if (B7 == null)
		{
			B7Hit = true;
		}
		if (B8 == null)
		{
			B8Hit = true;
		}
		if (B9 == null)
		{
			B9Hit = true;
		}
		if (B10 == null)
		{
			B10Hit = true;
		}

		if (B11 == null)
		{
			B11Hit = true;
		}
		if (B12 == null)
		{
			B12Hit = true;
		}
		if (B13 == null)
		{
			B13Hit = true;
		}
		if (B14 == null)
		{
			B14Hit = true;
		}
		if (B15 == null)
		{
			B15Hit = true;

		}
		if (B16 == null)
		{
			B16Hit = true;
		}
		
		

	}
		
}
