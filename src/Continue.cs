using UnityEngine;

public class Continue : MonoBehaviour {

	//Screens
	public GameObject NameScreen;
	public GameObject GameOScreen;

	//Text
	public GUIText PlayerNameText;
	public GameObject Error;

	private PlayerName PlayerN;

	// Use this for initialization
	void Start () {
		PlayerN = GetComponentInParent<PlayerName>();
	}
	
	// Update is called once per frame
	void Update () {
	
		//Check if clicked.
		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		RaycastHit hit;

		// Only a Fire1 click whose ray hits a collider within 200 units counts.
		if(Input.GetButtonDown("Fire1") && Physics.Raycast (ray, out hit, 200)){

			if(hit.collider.gameObject.CompareTag ("Finish")){

				// A name needs at least two characters; otherwise the error object is shown and
				// the name screen stays up.
				if(PlayerN.PName != string.Empty && PlayerN.PName.Length >= 2 ){
			// The name is copied into this text, and the save scripts read it from there.
			PlayerNameText.text = PlayerN.PName; 	//Show PlayerName on GameOverScreen.
			NameScreen.SetActive(false);			//Disable Name Screen.
			GameOScreen.SetActive(true);			//Enable Game Over Screen.
				}
				else{
					Error.SetActive(true);
				}
			}//end ifHit
		}//end ifButton
	}//end update
}//end class
