/*
 * Shows the final score and highest combo every frame, then picks one of seven rank objects and a
 * matching quote from the score. It reads ScoreManager.Score and ComboManager.HightestCombo and
 * never writes to them.
 */
using UnityEngine;

public class GameOverScreen : MonoBehaviour {

	//Managers
	public ScoreManager SM;
	public ComboManager CM;
	public DifficultyManager DM;

	//GameObjects
	public GameObject[] Rankings;

	//Text
	public GUIText PointsText;
	public GUIText ComboText;
	public GUIText QuoteText;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		PointsText.text = "Score: " + SM.Score.ToString();			//Display player score.
		ComboText.text = "Highest Combo: " + CM.HightestCombo.ToString();	//Display highest combo of the game.

		// The bands are half-open and do not overlap, so exactly one branch runs each frame. A
		// score of 200 fails this test and lands in Rankings[1]. Rankings needs at least seven
		// entries.
		if(SM.Score < 200){		
			Rankings[0].SetActive(true);
			QuoteText.text = "We all have to start from somewhere!";
			QuoteText.pixelOffset = new Vector2(230,150);
		}
		if(SM.Score >= 200 && SM.Score < 400){
			Rankings[1].SetActive(true);
			QuoteText.text = "You're getting there!";
			QuoteText.pixelOffset = new Vector2(140,150);
		}
		if(SM.Score >= 400 && SM.Score < 800){
			Rankings[2].SetActive(true);
			QuoteText.text = "The Manual might help...";
			QuoteText.pixelOffset = new Vector2(140,150);
		}
		if(SM.Score >= 800 && SM.Score < 1300){
			Rankings[3].SetActive(true);
			QuoteText.text = "Not Bad...";
			QuoteText.pixelOffset = new Vector2(80,150);
		}
		if(SM.Score>= 1300 && SM.Score < 1600){
			Rankings[4].SetActive(true);
			QuoteText.text = "Amazing!";
			QuoteText.pixelOffset = new Vector2(60,150);
		}
		if(SM.Score >= 1600 && SM.Score < 2015){
			Rankings[5].SetActive(true);
			QuoteText.text = "Wow Just...Wow!";
			QuoteText.pixelOffset = new Vector2(100,150);
		}
		// There is no upper bound here, so any score of 2015 or more maps to the last rank.
		if(SM.Score >= 2015){
			Rankings[6].SetActive(true);
			QuoteText.text = "Perfect!";
			QuoteText.pixelOffset = new Vector2(60,150);
		}

	}//end Update
}//END CLASS
