/*
 * Runs a four-target slash: slash casts a ray from the cursor and marks whichever target it hits,
 * and Update, once all four are marked, spawns halos, shockwaves and a point effect, adds score
 * and destroys the object. Update also drives the rigidbody's gravity from the freeze-time flag,
 * the tutorial flag, bSlash and the level manager's still-stage flag, while slash turns gravity
 * off as a slash starts.
 */
using UnityEngine;

public class SlasherLv3 : MonoBehaviour {
	public GameObject P1;//external target container
	public GameObject P2;
	public GameObject P3;
	public GameObject P4;

	public GameObject Hit1;//targets hit by slasher
	public GameObject Hit2;
	public GameObject Hit3;
	public GameObject Hit4;

	public GameObject Halo;
	public GameObject Shockwave;
	
	public GameObject Point;
	
	private SoundManager SoundM;

	/// <summary>
	/// Set only by slash and never cleared after Start, so targets can be hit in any order across
	/// separate calls.
	/// </summary>
	public bool P1Hit, P2Hit, P3Hit, P4Hit;
	public bool bGravity = true; //turn on gravity when slashing
	private float dist = 200f; //ray max distance
	public bool bTutorialLevel;
	private ScoreManager SM;
	public bool bSlash;
	private FreezeTime FT;
	private LevelManager LM;

	void Start () 
	{
		P1Hit = false;
		P2Hit = false;
		P3Hit = false;
		P4Hit = false;
		
	

		
		SM = GameObject.Find("Score Manager").GetComponent<ScoreManager>(); // score update
		FT = GameObject.FindWithTag("FreezeTime").GetComponent<FreezeTime>(); // slowmo connect
		LM = GameObject.Find("Game Manager").GetComponent<LevelManager>(); //level manager connect

		SoundM = GameObject.FindWithTag("Sound").GetComponent<SoundManager>();// function connect
	}

	void Update ()
	{
		
		// Frozen time or the tutorial always wins; otherwise gravity returns only when no slash is
		// active and the stage is not held still.
		if (FT.bIsTimeFrozen || bTutorialLevel) {
			//if slowmo or tutorial level gravity control
			rigidbody.useGravity = false;
		}
		else {
			//normal gravity control
			if (!bSlash&&!LM.bStillStage)
				rigidbody.useGravity = true;
		}
		
		// if any of the targets is gone, the attack will not be performed
		if (P1 == null||P2 == null||P3 == null||P4 == null) {
			Destroy(this.gameObject);
		}
		
		// Releasing the left button ends the slash; under frozen time this is skipped, so bSlash
		// stays true until a later release.
		if (Input.GetMouseButtonUp (0)&&bGravity&&!FT.bIsTimeFrozen) {
			rigidbody.useGravity = true;
			bSlash = false;

		}
		
		if (P1Hit && P2Hit && P3Hit && P4Hit && this.gameObject != null && this.gameObject) // how to win
		{
			Instantiate(Halo, new Vector3(P1.transform.position.x , P1.transform.position.y + 0.4f , 0),Quaternion.identity);
            Instantiate(Halo, new Vector3(P2.transform.position.x , P2.transform.position.y + 0.4f , 0),Quaternion.identity);
			Instantiate(Halo, new Vector3(P3.transform.position.x , P3.transform.position.y + 0.4f , 0),Quaternion.identity);
            Instantiate(Halo, new Vector3(P4.transform.position.x , P4.transform.position.y + 0.4f , 0),Quaternion.identity);
			Instantiate(Point, P3.transform.position,Quaternion.identity);
            Instantiate(Shockwave, P1.transform.position,Quaternion.identity);
            Instantiate(Shockwave, P2.transform.position,Quaternion.identity);
            Instantiate(Shockwave, P3.transform.position,Quaternion.identity);
            Instantiate(Shockwave, P4.transform.position,Quaternion.identity);
			SoundM.SlasherLv3Play();//sound
		    // Unity defers Destroy to the end of the frame, so the score call after it still runs.
		    Destroy(this.gameObject);
		    SM.Add4();
		}
	}
	
	public void slash() //attack function
	
	{
		bSlash = true;
		if (bGravity || FT.bIsTimeFrozen) //gravity set when entering function
		rigidbody.useGravity = false;
		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition); 
		RaycastHit hitInfo;
		// Only the first collider within 200 units counts, so one call marks at most one target.
		if (Physics.Raycast(ray, out hitInfo, dist)) { //hit checker
		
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
			
		}
	}
}
