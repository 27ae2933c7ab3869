using UnityEngine;

public class SkipButton : MonoBehaviour {


	// Use this for initialization
	void Start () 
	{
	}
	
	// Update is called once per frame
	void Update () 
	{
		// A ray is cast from the cursor every frame, but only a Fire1 press acts on it.
		Ray playerClick = Camera.main.ScreenPointToRay (Input.mousePosition);
		RaycastHit hit;

		//if the player clicks on the skip button.
		if (Input.GetButtonDown("Fire1") && Physics.Raycast (playerClick, out hit, 200)) 
		{
			// Only colliders tagged "Quit" within 200 units of the camera count as the skip
			// button.
			if(hit.collider.gameObject.CompareTag("Quit"))
			{
				// Loads the scene at build index 1, so the build order decides which scene opens.
				Application.LoadLevel(1);
			}
		}
	}
}
