/*
 * A two-point target the player slashes. Each slash call raycasts from the mouse and marks P1 or
 * P2 when the first collider hit is that object, showing its hit marker. Once both are marked,
 * Update spawns halos, a point and shockwaves, plays a sound, adds score with Add2 and destroys
 * itself. Gravity is off while time is frozen, in the tutorial, or during a slash. Releasing the
 * left mouse button ends the slash and restores gravity.
 */
using UnityEngine;

public class Slasher : MonoBehaviour
	
{
	public GameObject P1, P2;

	/// <summary>
	/// Raycast range from the camera, in world units.
	/// </summary>
	float dist = 200.0f;
	public GameObject Hit1, Hit2;

	public bool bGravity = true;

	public GameObject Halo;

	public GameObject Point;

	public GameObject Shockwave;

	private SoundManager SoundM;
	
	public bool P1Hit, P2Hit;
	
	public bool bSlash;

	public bool bTutorialLevel = false;

	private ScoreManager SM;

	private FreezeTime FT;

	private LevelManager LM;
	// Use this for initialization
	void Start ()
	{
		P1Hit = false;
		P2Hit = false;
		
		SM = GameObject.Find("Score Manager").GetComponent<ScoreManager>();
		FT = GameObject.FindWithTag ("FreezeTime").GetComponent <FreezeTime>();
		LM = GameObject.Find("Game Manager").GetComponent<LevelManager>();
		SoundM = GameObject.FindWithTag ("Sound").GetComponent <SoundManager>();
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (FT.bIsTimeFrozen == true || bTutorialLevel == true)//works
		{
			rigidbody.useGravity = false;
		}

		else if (bSlash == false && LM.bStillStage == false)//works
		{
			rigidbody.useGravity = true;
		}

		// If either point object is destroyed, the whole slasher goes with it.
		if (P1 == null || P2 == null)
		{
			Destroy (gameObject);
		}

		// With bGravity false the object keeps hanging after release. A release while frozen
		// leaves bSlash set, so gravity stays off.
		if (Input.GetMouseButtonUp (0) && bGravity == true && FT.bIsTimeFrozen == false)
		{
			rigidbody.useGravity = true;

			bSlash = false;
		}

		if (P1Hit == true && P2Hit == true && gameObject != null)
		{
			Instantiate(Halo,new Vector3( P1.transform.position.x , P1.transform.position.y + 0.4f, 0), Quaternion.identity);
			Instantiate(Halo,new Vector3( P2.transform.position.x , P2.transform.position.y + 0.4f, 0), Quaternion.identity);

			Instantiate(Point, new Vector3( gameObject.transform.position.x , gameObject.transform.position.y + 1, 0), Quaternion.identity);

			Instantiate (Shockwave, P1.transform.position, Quaternion.identity);
			Instantiate (Shockwave, P2.transform.position, Quaternion.identity);
			SoundM.SlasherPlay ();

			Destroy (gameObject);
			SM.Add2();
		}
	}

	public void slash ()
	{
		bSlash = true;
		if (bGravity == true  || FT.bIsTimeFrozen == true)
		{
			rigidbody.useGravity = false;
		}
		Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
		RaycastHit hit;
		
		// Only the first collider along the ray is compared, so each point needs its own call with
		// the mouse over it.
		if (Physics.Raycast (ray, out hit, dist))
			
		{
			if (hit.collider.gameObject == P1)
			{
				P1Hit = true;
				Hit1.SetActive(true);
			}
			
			if (hit.collider.gameObject == P2)
			{
				P2Hit = true;
				Hit2.SetActive(true);
			}
		}
	}
}
