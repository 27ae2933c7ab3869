/*
 * A slashable menu option with three pieces. MenuControllor calls slash while a button is held.
 * slash casts a ray at the cursor and marks whichever of P1, P2 or P3 it hits: it shows that
 * piece's hit sprite, plays Fx and spawns a Shockwave. Once all three flags are set, Update loads
 * build index LevelNumb. ResetHits clears the flags after a pause.
 */
using UnityEngine;

public class Menu_About : MonoBehaviour {
	
	public GameObject[] Gobject;
	public TracePlay[] TPlay;

	public GameObject Mute_button;

	public GameObject Shockwave;
	
	public GameObject P1;
	public GameObject P2;
	public GameObject P3;
	
	public SpriteRenderer Hit1;
	public SpriteRenderer Hit2;
	public SpriteRenderer Hit3;
	
	public bool P1Hit;
	public bool P2Hit;
	public bool P3Hit;
	
	public AudioSource Fx;
	
	public ResetHits RHits;
	
	private float dist = 200.0f;
	
	/// <summary>
	/// Set per instance, so this class serves both the About and the How-to entries held by
	/// ResetHits.
	/// </summary>
	public int LevelNumb;
	// Use this for initialization
	void Start () {
		P1Hit = false;
		P2Hit = false;
		P3Hit = false;
		
	}
	
	// Update is called once per frame
	void Update () {
		if(P1Hit && P2Hit && P3Hit)
		{
			loadLevel(LevelNumb);
			Mute_button.SetActive(false);
			TPlay[0].Timer = 0;
			TPlay[1].Timer = 0;
			TPlay[2].Timer = 0;
			TPlay[3].Timer = 0;
		}
		
	}
		public void slash() {	
		Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
		
		RaycastHit hit;
		
		if(Physics.Raycast(ray,out hit, dist))
		{

			// The three tests are separate, but one ray hits one collider, so each call marks at
			// most one piece. Sweeping a held button across the pieces marks them over several
			// frames.
			if (hit.collider.gameObject == P1)
			{
					P1Hit = true;
					
					Hit1.enabled = true;
					
					Fx.Play();
					Instantiate(Shockwave,P1.transform.position,Quaternion.identity);
										
			}
			if (hit.collider.gameObject == P2)
			{
					P2Hit = true;
					
					Hit2.enabled = true;
					
					Fx.Play();
					
					Instantiate(Shockwave,P2.transform.position,Quaternion.identity);
					
			}
			if (hit.collider.gameObject == P3)
			{
					P3Hit = true;
					
					Hit3.enabled = true;
					
					Fx.Play();
					
					Instantiate(Shockwave,P3.transform.position,Quaternion.identity);
					
			}
		}		
	}
	void loadLevel(int i) {
		Application.LoadLevel(i);
	}
}
