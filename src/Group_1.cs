using UnityEngine;

public class Group_1 : MonoBehaviour {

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

	/// <summary>
	/// These flags only ever change from false to true. They are never reset.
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

	private LevelManager LM;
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
		LM = GameObject.Find("Game Manager").GetComponent<LevelManager>();
	}
	
	// Update is called once per frame
	void Update () {
		// The level timer is held at zero every frame while this group exists.
		LM.Timer = 0;
		// The flags are set further down, so a brick destroyed this frame is counted on the next
		// frame.
		if (B1Hit == true && B2Hit == true && B3Hit == true && B4Hit == true && B5Hit == true && B6Hit == true && B7Hit == true && B8Hit == true && B9Hit == true && B10Hit == true && B11Hit == true && B12Hit == true && B13Hit == true && B14Hit == true)	// This is how the stage is cleared. When all bricks are destroyed i.e. true.
		{
			// Destroy takes effect at the end of the frame, so ChangeStage below still runs and
			// this Update does not run again.
			Destroy(gameObject);
			LM.Timer = 0;
			LM.ChangeStage();
		}

		// Unity's == null is also true for destroyed objects. A slot left empty in the Inspector
		// counts as hit from the first frame.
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
		
		

	}
		
}
