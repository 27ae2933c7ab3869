/*
 * Central click handler for the main menu. It ignores input for the first 2.2 seconds. After that,
 * a fresh click on a "Masher" collider calls its Menu_Masher.Mash, and a fresh click on "Trace"
 * enables its Animator. Holding a button over a "Slasher" or "Slasher Lv2" collider calls slash on
 * the parent Menu_Play or Menu_About every frame.
 */
using UnityEngine;

public class MenuControllor : MonoBehaviour {
	
	private float Timer;
	private float WaitTime;
	private float Distance = 200.0f;

	private bool bReady;
	
	private Vector3 Trace_PlayPos;
	// Use this for initialization
	void Start () {
		
		Timer = 0;
		WaitTime = 2.2f;
		bReady = false;


	}
	
	// Update is called once per frame
	void Update () {
		Timer += Time.deltaTime;
		if(Timer > WaitTime) 
		{
			// Capping Timer at WaitTime keeps it from growing without bound. Once bReady is set,
			// it stays true.
			Timer = WaitTime;
			bReady = true;
		}
		
		if(bReady)
		{
			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			
			RaycastHit hit;

			if(Input.GetButtonDown("Fire1") || Input.GetMouseButtonDown(1))
			{
				if(Physics.Raycast(ray,out hit, Distance))
				{
					if(hit.collider.gameObject.CompareTag("Masher"))
					{
						// Mash re-checks for a button press this frame, and that check passes here
						// because the outer test already did.
						hit.collider.gameObject.GetComponent<Menu_Masher>().Mash();
					}
					else if(hit.collider.gameObject.CompareTag("Trace"))
					{
						hit.collider.gameObject.GetComponent<Animator>().enabled = true;
					}

				}
			}
			
			if(Input.GetMouseButton(0) || Input.GetMouseButton(1))
			{
				if(Physics.Raycast(ray,out hit, Distance))
				{
					if(hit.collider.gameObject.CompareTag("Slasher"))
					{

						// GetComponentInParent searches upward from the hit collider, so slashable
						// pieces must sit under their Menu_Play. slash then casts its own ray to
						// find which piece was hit.
						hit.collider.gameObject.GetComponentInParent<Menu_Play>().slash();
						
					}
					else if(hit.collider.gameObject.CompareTag("Slasher Lv2"))
					{
						hit.collider.gameObject.GetComponentInParent<Menu_About>().slash();
						
					}
					else if(hit.collider.gameObject.CompareTag("Trace"))
					{

					}
				}
				
			}
			
		}
		
	}
	
}
