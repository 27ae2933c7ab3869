/*
 * When a left click's ray hits a "Finish"-tagged collider within 200 units, deletes the three
 * saved score keys and then leaves the panel through Scoremenu.QuitMenu.
 */
using UnityEngine;

public class ClearScore : MonoBehaviour {

	public About_Quit Scoremenu;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () 
	{

		Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
		
		RaycastHit hit;

		if (Input.GetButtonDown("Fire1"))
		{
			if (Physics.Raycast(ray,out hit, 200.0f))
			{
				if (hit.collider.gameObject.CompareTag("Finish"))
				{
					// Menu_Masher and ScoreMenu test only "Player Name", so removing it makes them
					// treat the game as having no saved score.
					PlayerPrefs.DeleteKey("Player Name");
					PlayerPrefs.DeleteKey("Player Score");
					PlayerPrefs.DeleteKey("Highest Combo");
					Scoremenu.QuitMenu();
				}
			}
		}

	}
}
