/*
 * Toggles Track1's mute when a left (Fire1) or right click's ray hits a "Pause"-tagged collider
 * within 200 units. The ray is cast every frame, before the button test.
 */
using UnityEngine;

public class MainMenu_Mute : MonoBehaviour {
	public AudioSource Track1;
	public GameObject Cross;
	public GameObject MainMenu;
	public GameObject Halo;
	public GameObject SR;

	private float dist = 200.0f;
	
	
	// Use this for initialization
	void Start () {
		
	}
	
	
	// Update is called once per frame
	void Update () {

		Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
		
		RaycastHit hit;

		if(Physics.Raycast(ray,out hit, dist))
		{
			if (Input.GetButtonDown("Fire1") || Input.GetMouseButtonDown(1))
			{
				if (hit.collider.gameObject.CompareTag("Pause"))
				{
					Mute();
				}	
			}
		}
		
		
	}
	/// <summary>
	/// Cross is set from the new mute state, so it tracks Track1 only when the change goes through
	/// this method.
	/// </summary>
	public void Mute()
	{
		if(Track1.mute == true )
		{
			Track1.mute = false;
			Cross.SetActive(false);
		}
		else
		{
			Track1.mute = true;
			Cross.SetActive(true);
		}
	}

}
