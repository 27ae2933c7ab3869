/*
 * Closes the about panel when a left click's ray from the main camera hits a "Quit"-tagged
 * collider within 200 units. QuitMenu is public, so ClearScore can reuse it to leave its panel.
 */
using UnityEngine;

public class About_Quit : MonoBehaviour {
	public GameObject[] Gobject;
	
	public GameObject About_Menu;
	
	public GameObject Mute_button;
	
	public CameraTranslate CT;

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
				
				if (hit.collider.gameObject.CompareTag("Quit"))
				{
					QuitMenu();
				}
			}
		}
	}
	
	/// <summary>
	/// Turns CT back on, which ScoreMenu.Update switches off while its panel is active, then hides
	/// About_Menu.
	/// </summary>
	public void QuitMenu(){
			Gobject[0].SetActive(true);
			
			Mute_button.SetActive(true);

			CT.enabled = true;
			
			About_Menu.SetActive(false);

	}

}
