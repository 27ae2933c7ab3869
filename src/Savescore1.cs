using UnityEngine;

public class Savescore1 : MonoBehaviour {

	public ScoreManager SM;
	public ComboManager CM;

	public GUIText PlayerNameText;

	//New Vars
	private string newPrefname;
	private int newPrefscore;
	private int newPrefcombo;

	//Old Vars
	private string oldPrefname;
	private int oldPrefscore;
	private int oldPrefcombo;


	// Use this for initialization
	void Start () {
	
		// Name, score and combo are read once in Start, so anything that changes after Start is
		// not saved.
		newPrefname = PlayerNameText.text;
		newPrefscore = SM.Score;
		newPrefcombo = CM.HightestCombo;
	
	}//end start
	
	// Update is called once per frame
	void Update () {
	
		//Check if clicked.
		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		RaycastHit hit;

		if(Input.GetButtonDown("Fire1") && Physics.Raycast (ray, out hit, 200)){

			if(hit.collider.gameObject.CompareTag ("Quit")){

				// The name key marks an existing record, and score and combo are read along with
				// it.
				if(PlayerPrefs.HasKey("Player Name")){

					oldPrefname = PlayerPrefs.GetString("Player Name");
					oldPrefscore = PlayerPrefs.GetInt("Player Score");
					oldPrefcombo = PlayerPrefs.GetInt("Highest Combo");
				
					// A strict comparison: a tie keeps the stored record. Name, score and combo
					// are replaced together.
					if(oldPrefscore < newPrefscore){

						PlayerPrefs.SetString("Player Name", newPrefname);
						PlayerPrefs.SetInt("Player Score", newPrefscore);
						PlayerPrefs.SetInt("Highest Combo", newPrefcombo);

					}//end oldpref<currentscore
				}//end haskey
				else{

					// With no record stored yet, this result is saved whatever the score.
					PlayerPrefs.SetString("Player Name", newPrefname);
					PlayerPrefs.SetInt("Player Score", newPrefscore);
					PlayerPrefs.SetInt("Highest Combo", newPrefcombo);

				}//end else

			}//end hit
		}//end input

	}//end update
}//end class
