/*
 * Shows a low-health warning text. It turns the text off after each 0.5 s of active time and
 * lights it again on the next frame while health stays low. At game over the object destroys
 * itself.
 */
using UnityEngine;

public class WarningGui : MonoBehaviour {
	public GameOver GOver;
	public HealthBar Hbar;
	public GUIText ThisText;

	bool bIsActive;
	float Timer;
	float WaitTime = 0.5f;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		if(GOver.bIsGameOver)
			Destroy (this.gameObject);

		if(Hbar.bHealthLow)
			bIsActive = true;

		if(bIsActive){
			ThisText.enabled = true;
			Timer += Time.deltaTime;
		}

		if(Timer >= WaitTime){
			bIsActive = false;
			Timer = 0;
			ThisText.enabled = false;
		}

	}
}
