using UnityEngine;

public class Restart : MonoBehaviour {

	private float Distance = 200;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		//Check if clicked.
		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		RaycastHit hit;

		// Fire1 together with a ray hit on a collider within Distance units.
		if(Input.GetButtonDown("Fire1") && Physics.Raycast (ray, out hit, Distance)){

			if(hit.collider.gameObject.CompareTag ("Play")){
				// Loads the scene with build index 3.
				Application.LoadLevel(3);
			}
		}

	}//end update
}//end class
