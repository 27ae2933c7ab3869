/*
 * A three-point target the player slashes. Each slash call raycasts from the mouse and marks
 * whichever of P1, P2 or P3 is the first collider hit, showing that point's hit marker. When all
 * three are marked, Update spawns a halo and shockwave at each point and a point effect at P2,
 * plays a sound, adds score with Add3 and destroys itself. Gravity is off while time is frozen, in
 * the tutorial, or during a slash. Releasing the left mouse button restores it.
 */
using UnityEngine;

public class SlasherLv2 : MonoBehaviour
	
{
	public GameObject P1, P2, P3;
	
	/// <summary>
	/// Raycast range from the camera, in world units.
	/// </summary>
	float dist = 200.0f;
	public GameObject Hit1, Hit2, Hit3;
	
	public bool bGravity = true;
	
	public GameObject Halo;

	public GameObject Shockwave;

	public GameObject Point;

	private SoundManager SoundM;
	
	public bool P1Hit, P2Hit, P3Hit;
	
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
		P3Hit = false;

		SM = GameObject.Find("Score Manager").GetComponent<ScoreManager>();
		FT = GameObject.FindWithTag ("FreezeTime").GetComponent <FreezeTime>();
		LM = GameObject.Find("Game Manager").GetComponent<LevelManager>();
		SoundM = GameObject.FindWithTag ("Sound").GetComponent <SoundManager>();
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (FT.bIsTimeFrozen == true || bTutorialLevel == true)
		{
			rigidbody.useGravity = false;
		}

		else if (bSlash == false && LM.bStillStage == false)//works
		{
			rigidbody.useGravity = true;
		}

		// Losing any one of the three points removes the whole slasher.
		if (P1 == null || P2 == null || P3 == null)
		{
			Destroy (gameObject);
		}

		// With bGravity false the object stays hanging after release. A release while time is
		// frozen leaves bSlash set, which keeps gravity off.
		if (Input.GetMouseButtonUp (0) && bGravity == true && FT.bIsTimeFrozen == false)
		{
			rigidbody.useGravity = true;
			
			bSlash = false;
		}
		
		if (P1Hit == true && P2Hit == true && P3Hit == true && gameObject != null)
		{

			Instantiate(Halo,new Vector3( P1.transform.position.x , P1.transform.position.y + 0.4f, 0), Quaternion.identity);
			Instantiate(Halo,new Vector3( P2.transform.position.x , P2.transform.position.y + 0.4f, 0), Quaternion.identity);
			Instantiate(Halo,new Vector3( P3.transform.position.x , P3.transform.position.y + 0.4f, 0), Quaternion.identity);

			Instantiate (Point, P2.transform.position, Quaternion.identity);

			Instantiate (Shockwave, P1.transform.position, Quaternion.identity);
			Instantiate (Shockwave, P2.transform.position, Quaternion.identity);
			Instantiate (Shockwave, P3.transform.position, Quaternion.identity);
			SoundM.SlasherLv2Play ();
			
			Destroy (gameObject);
			SM.Add3();
		}
	}
	
	public void slash ()
	{
		bSlash = true;
		if (bGravity == true || FT.bIsTimeFrozen == true)
		{
			rigidbody.useGravity = false;
		}
		Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
		RaycastHit hit;
		
		// Only the first collider along the ray is compared, so a point behind another collider
		// cannot be marked on this call.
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
			
			if (hit.collider.gameObject == P3)
			{
				P3Hit = true;
				Hit3.SetActive(true);
			}
		}
	}
}
