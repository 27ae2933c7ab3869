using UnityEngine;

public class Pause_Button : MonoBehaviour {

	public Pause P;

	private float dist = 200;

	// Use this for initialization
	void Start () {
	
	}

	// Update is called once per frame
	void Update () {

		//Check if clicked.
		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		RaycastHit hit;

		// The raycast runs every frame; the click check comes after it.
		if(Physics.Raycast (ray, out hit, dist)){

			// A right mouse click pauses as well as Fire1.
			if(Input.GetButtonDown("Fire1") || Input.GetMouseButtonDown(1)) {

				if(hit.collider.gameObject.CompareTag("Pause")){

					P.bIsPaused = true;

				}//end handleing
			}//end if click
		}//end if hit

	}//end Update
}//end class
