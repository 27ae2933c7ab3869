/*
 * The play option, with two slashable pieces. slash runs while a button is held over a "Slasher"
 * collider. It marks P1 or P2 when the cursor ray hits it, plays Fx, spawns a Shockwave and shows
 * the hit sprite. Once both are marked, Update hides the mute button, loads scene 2 and clears
 * hits through RHits.
 */
using UnityEngine;

public class Menu_Play : MonoBehaviour {
	
	public GameObject P1;
	public GameObject P2;

	public GameObject Shockwave;
	
	public SpriteRenderer Hit1;
	public SpriteRenderer Hit2;
	public GameObject Mute_button;
	
	public bool P1Hit;
	public bool P2Hit;
	
	public AudioSource Fx;
	
	public ResetHits RHits;
	
	private float dist = 200.0f;
	
	// Use this for initialization
	void Start () {
		P1Hit = false;
		P2Hit = false;
	}
	
	// Update is called once per frame
	void Update () {
		if(P1Hit && P2Hit)
		{
			Mute_button.SetActive(false);
			
			Application.LoadLevel(2);
			// If RHits.Play is this object, Reset clears P1Hit and P2Hit, so this block does not
			// run again on the next frame.
			RHits.Reset();
		}
	}
	
	public void slash() {	
		Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
		
		RaycastHit hit;
		
		if(Physics.Raycast(ray,out hit, dist))
		{
			
			if (hit.collider.gameObject == P1)
			{
				P1Hit = true;
				
				Fx.Play();
				Instantiate(Shockwave,P1.transform.position,Quaternion.identity);
				Hit1.enabled = true;
				
				
			}
			if (hit.collider.gameObject == P2)
			{
				P2Hit = true;
				
				Fx.Play();
				Instantiate(Shockwave,P2.transform.position,Quaternion.identity);
				Hit2.enabled = true;
			}
		}	
	}
	
}
