/*
 * Outside nightmare mode, makes newscoretext blink once SM.Score beats the saved "Player Score".
 * Six seconds after blinking starts, this component destroys itself, and OnDestroy leaves the text
 * hidden.
 */
using UnityEngine;

public class NewScore : MonoBehaviour
{
	public ScoreManager SM;
	public DifficultyManager DM;
	public GameObject newscoretext;
	private float Timer = 0.0f;
	private bool bIsblinking = false;
	
	private float UTimer = 0.0f;
	private float Waitime = 0.5f;
	private float UWaitime = 6.0f;

	// Use this for initialization
	void Start()
	{
			
	}
	
	// Update is called once per frame
	void Update()
	{
		if (!DM.bSetNightmare)
		{
			if (PlayerPrefs.HasKey ("Player Score")) {
			if (SM.Score > PlayerPrefs.GetInt ("Player Score")) {
				Blink ();
				bIsblinking = true;
			}
		}
			if (bIsblinking)
			{
				UTimer += Time.deltaTime;
				if (UTimer >= UWaitime) {
					
					// Only this component is destroyed, not its GameObject.
					Destroy (this);
				}
			}
		}
	}
	
	void Blink() {
		
		Timer += Time.deltaTime;
		
		// Example: at 60 fps, Timer passes 0.5 after 30 frames, so the text toggles about every
		// half second.
		if (Timer >= Waitime) {
			if (newscoretext.activeSelf) {
				newscoretext.SetActive (false);
				Timer = 0f;
			} else {
				newscoretext.SetActive (true);
				Timer = 0f;
			}
		}
		
	}
	
	void OnDestroy ()
	{
		
		newscoretext.SetActive (false);
		
	}

}
