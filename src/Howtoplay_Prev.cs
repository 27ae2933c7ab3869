/*
 * Turns a paged panel back: a left click whose ray hits a "Respawn"-tagged collider within 200
 * units hides ThisMenu and shows PrevMenu.
 */
using UnityEngine;

public class Howtoplay_Prev : MonoBehaviour {
	
	public GameObject ThisMenu;
	
	public GameObject PrevMenu;
	
	private float Distance = 200.0f;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

		Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
		
		RaycastHit hit;

		if (Input.GetButtonDown("Fire1"))
		{
			if (Physics.Raycast(ray,out hit, Distance))
			{

				// SignIn_GUI also reacts to "Respawn" hits, so while both run, one click reaches
				// both scripts.
				if(hit.collider.gameObject.CompareTag("Respawn"))
				{
					ThisMenu.SetActive(false);
					
					PrevMenu.SetActive(true);
				}
			}
			
		}

	}
		
}
