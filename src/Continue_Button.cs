/*
 * Lets the player use the pause menu with clicks. Each frame a ray is cast from the mouse up to
 * 200 units. A fire or right-mouse press on a tagged collider then resumes the game, quits, mutes
 * the music or mutes the effects.
 */
using UnityEngine;

public class Continue_Button : MonoBehaviour {
	public Pause P;
	public Quit_Button quit;
	public Mute_Button mute;
	public MuteFx soundfx;

	private float dist = 200.0f;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		RaycastHit hit;
		
		if(Physics.Raycast(ray, out hit, dist)) {
			if(Input.GetButtonDown ("Fire1") || Input.GetMouseButtonDown(1)) {
			if(hit.collider.gameObject.CompareTag("Pause"))
				P.bIsPaused = false;
			else if(hit.collider.gameObject.CompareTag("Quit"))
				quit.Quit();
			else if (hit.collider.gameObject.CompareTag ("Play"))
				mute.Mute();
			else if(hit.collider.gameObject.CompareTag("Sound"))
				soundfx.Mute();
			}
		}

	}
}
