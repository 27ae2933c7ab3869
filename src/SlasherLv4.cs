/*
 * Same slash scheme for five targets: each slash call raycasts from the cursor into the scene and
 * marks the target it strikes, showing that target's hit object, and Update fires the finishing
 * effects, sound and score once all five marks are set, then destroys the slasher. Gravity is off
 * while time is frozen or a slash is active, returns on left-button release outside frozen time,
 * and is not turned back on while the level manager reports a still stage.
 */
using UnityEngine;

public class SlasherLv4 : MonoBehaviour {
	public GameObject P1;
	public GameObject P2;
	public GameObject P3;
	public GameObject P4;
	public GameObject P5;
	public GameObject Hit1;
	public GameObject Hit2;
	public GameObject Hit3;
	public GameObject Hit4;
	public GameObject Hit5;
	public GameObject Halo;
    public GameObject Shockwave;
	public GameObject Point;
    private SoundManager SoundM;

	/// <summary>
	/// Marks persist between slash calls; the win needs all five, in any order.
	/// </summary>
	public bool P1Hit, P2Hit, P3Hit, P4Hit, P5Hit;
	public bool bGravity = true; //turn on gravity when slashing
	private float dist = 200f; //ray max distance
	
	private ScoreManager SM;
	public bool bSlash;
	private FreezeTime FT;
	private LevelManager LM;
	
	
	void Start () {
		P1Hit = false;
		P2Hit = false;
		P3Hit = false;
		P4Hit = false;
		P5Hit = false;
		SM = GameObject.Find("Score Manager").GetComponent<ScoreManager>(); // score update
		FT = GameObject.FindWithTag("FreezeTime").GetComponent<FreezeTime>(); // slowmo connect
		LM = GameObject.Find("Game Manager").GetComponent<LevelManager>(); //level manager connect
        SoundM = GameObject.FindWithTag("Sound").GetComponent<SoundManager>();// function connect
	}
	
	void Update () {
		

		if (FT.bIsTimeFrozen) {
			//if slowmo gravity control
			rigidbody.useGravity = false;
		}
		else {
			//normal gravity control
			if (!bSlash&&!LM.bStillStage)
			rigidbody.useGravity = true;
		}
		// if any of the targets is gone the object is destroyed as slash will not be performed
		if (P1 == null||P2 == null||P3 == null||P4 == null||P5 == null) {
			Destroy(this.gameObject);
		}
		
		
		if (Input.GetMouseButtonUp (0)&&bGravity&&!FT.bIsTimeFrozen) {
			rigidbody.useGravity = true;
			bSlash = false;
		}
		

		if (P1Hit && P2Hit && P3Hit && P4Hit && P5Hit && this.gameObject) // how to win
		{
			Instantiate(Halo, new Vector3(P1.transform.position.x , P1.transform.position.y + 0.4f , 0),Quaternion.identity);
            Instantiate(Halo, new Vector3(P2.transform.position.x , P2.transform.position.y + 0.4f , 0),Quaternion.identity);
			Instantiate(Halo, new Vector3(P3.transform.position.x , P3.transform.position.y + 0.4f , 0),Quaternion.identity);
            Instantiate(Halo, new Vector3(P4.transform.position.x , P4.transform.position.y + 0.4f , 0),Quaternion.identity);
			Instantiate(Halo, new Vector3(P5.transform.position.x , P5.transform.position.y + 0.4f , 0),Quaternion.identity);
			// The point effect appears at the third target's position, and each halo sits 0.4
			// units above its target at z = 0.
			Instantiate(Point, P3.transform.position,Quaternion.identity);
            Instantiate(Shockwave, P1.transform.position,Quaternion.identity);
            Instantiate(Shockwave, P2.transform.position,Quaternion.identity);
            Instantiate(Shockwave, P3.transform.position,Quaternion.identity);
            Instantiate(Shockwave, P4.transform.position,Quaternion.identity);
            Instantiate(Shockwave, P5.transform.position,Quaternion.identity);
            SoundM.SlasherLv4Play(); //sound
			Destroy(this.gameObject);
			// Runs after Destroy because Unity removes the object only at the end of the frame.
			SM.Add5();
		}
	}
	
	public void slash()
	//attack function
	{
		bSlash = true;
		// With bGravity false and time running, slash leaves gravity as it is; only bSlash blocks
		// Update from turning it back on.
		if (bGravity || FT.bIsTimeFrozen)//gravity set when entering function
			rigidbody.useGravity = false;
		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition); 
		RaycastHit hitInfo;
		
		// The ray stops at the first collider within dist (200 units), so a single call can mark
		// at most one of the five targets.
		if (Physics.Raycast(ray, out hitInfo, dist)) {//hit checker
			if (hitInfo.collider.gameObject == P1) { 
				P1Hit = true;
				Hit1.SetActive(true);
			}
			if (hitInfo.collider.gameObject == P2) { 
				P2Hit = true;
				Hit2.SetActive(true);
			}
			if (hitInfo.collider.gameObject == P3) { 
				P3Hit = true;
				Hit3.SetActive(true);
			}
			if (hitInfo.collider.gameObject == P4) { 
				P4Hit = true;
				Hit4.SetActive(true);
			}
			if (hitInfo.collider.gameObject == P5) { 
				P5Hit = true;
				Hit5.SetActive(true);
			}
		}
	}
}
