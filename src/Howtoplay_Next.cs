/*
 * Turns a paged panel forward: a left click whose ray hits a "Finish"-tagged collider within 200
 * units hides ThisMenu and shows NextMenu.
 */
using UnityEngine;

public class Howtoplay_Next : MonoBehaviour {

	
	public GameObject ThisMenu;
	
	public GameObject NextMenu;
	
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

				// Every running instance tests the same tag, so a single click is seen by all of
				// them.
				if(hit.collider.gameObject.CompareTag("Finish"))
				{
					ThisMenu.SetActive(false);
					
					NextMenu.SetActive(true);
				}
			}
			
		}
	}

}
