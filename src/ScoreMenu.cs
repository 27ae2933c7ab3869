/*
 * Shows the saved best score. Start reads the name, score and highest combo once, if a name
 * exists, and fills the score and combo text. While this panel is active, Update switches CT off,
 * offsets the name by its length and activates the ranking badge for the score's band.
 */
using UnityEngine;

public class ScoreMenu : MonoBehaviour {

	public GUIText NameText;
	public GUIText PointsText;
	public GUIText ComboText;
	
	public GameObject[] Rankings;

	public CameraTranslate CT;
	
	
	
	/// <summary>
	/// These are read only in Start, so values saved later are not picked up until the component
	/// starts again.
	/// </summary>
	string PlayerName;
	int PlayerScore;
	int PlayerCombo;

	// Use this for initialization
	void Start () 
	{
		if(PlayerPrefs.HasKey("Player Name")) 
		{
			PlayerName = PlayerPrefs.GetString("Player Name");
			PlayerScore = PlayerPrefs.GetInt("Player Score");
			PlayerCombo = PlayerPrefs.GetInt("Highest Combo");
				
			PointsText.text = "Score: " + PlayerScore;
			ComboText.text = "Highest Combo: " + PlayerCombo;
		}
	}
	
#region Offset
	// Update is called once per frame
	void Update () 
	{	
		// Update runs only on an active object, so CT is disabled every frame while this panel
		// shows; About_Quit.QuitMenu turns it back on.
		if(this.gameObject.activeSelf)
		{
			
			CT.enabled = false;
		}
			
		if(PlayerPrefs.HasKey("Player Name"))
		{
			// Shorter names get a larger x offset, so the text sits roughly centred: 1 letter
			// gives 100 px, 5 gives 60 and 10 gives 30, each 100 px down. Names of 0 or more than
			// 10 letters leave the offset and text unchanged.
			if(PlayerName.Length == 1 ) 
			{
				NameText.pixelOffset = new Vector2(100,-100);
				NameText.text = PlayerName;
			}
			
			else if(PlayerName.Length == 2 ) 
			{
				NameText.pixelOffset = new Vector2(90,-100);
				NameText.text = PlayerName;
			}
			else if(PlayerName.Length == 3 ) 
			{
				NameText.pixelOffset = new Vector2(90,-100);
				NameText.text = PlayerName;
			}
			else if(PlayerName.Length == 4 ) 
			{
				NameText.pixelOffset = new Vector2(70,-100);
				NameText.text = PlayerName;
			}
			else if(PlayerName.Length == 5 ) 
			{
				NameText.pixelOffset = new Vector2(60,-100);
				NameText.text = PlayerName;
			}
			else if(PlayerName.Length == 6 ) 
			{
				NameText.pixelOffset = new Vector2(55,-100);
				NameText.text = PlayerName;
			}
			else if(PlayerName.Length == 7 ) 
			{
				NameText.pixelOffset = new Vector2(50,-100);
				NameText.text = PlayerName;
			}
			else if(PlayerName.Length == 8 ) 
			{
				NameText.pixelOffset = new Vector2(45,-100);
				NameText.text = PlayerName;
			}
			else if(PlayerName.Length == 9 ) 
			{
				NameText.pixelOffset = new Vector2(40,-100);
				NameText.text = PlayerName;
			}
			else if(PlayerName.Length == 10 ) 
			{
				NameText.pixelOffset = new Vector2(30,-100);
				NameText.text = PlayerName;
			}

			// Bands are half-open. For example, 800 lights Rankings[3] (800–1199), scores below
			// 200 light Rankings[0], and 2000 or more light Rankings[6]. Badges are only ever
			// switched on here.
			if(PlayerScore < 200)
			{
				Rankings[0].SetActive(true);
			}
			if(PlayerScore >= 200 && PlayerScore < 400)
			{
				Rankings[1].SetActive(true);
			}
			if(PlayerScore >= 400 && PlayerScore < 800)
			{
				Rankings[2].SetActive(true);
			}
			if(PlayerScore >= 800 && PlayerScore < 1200)
			{
				Rankings[3].SetActive(true);
			}
			if(PlayerScore >= 1200 && PlayerScore < 1500)
			{
				Rankings[4].SetActive(true);
			}
			if(PlayerScore >= 1500 && PlayerScore < 2000)
			{
				Rankings[5].SetActive(true);
			}
			if(PlayerScore >= 2000)
			{
				Rankings[6].SetActive(true);
			}

		}
		
		
	}
#endregion
}
