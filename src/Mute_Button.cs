using UnityEngine;

public class Mute_Button : MonoBehaviour {

	//Track1 is white. Track 2 is Neon. There can only be 2 Tracks.
	//If a third track is wanted, please modify this script, 
	//and changed the tracks that are on /Persistent/Boombox
	//DO ALL THAT OR ERROR WILL OCCUR

	public AudioSource Track1;			//Always set Track1 as White track in Inspector
	public AudioSource Track2;			//Always set Track2 as Neon track in Inspector

	public GameObject Cross;

	// Use this for initialization
	void Awake () {

		// A missing key reads as 0, so music starts unmuted.
		if(PlayerPrefs.GetInt("Song Muted") == 1){
		
			Track1.mute = true;
			Track2.mute = true;
			Cross.SetActive(true);
		}
		else{
			Track1.mute = false;
			Track2.mute = false;
			Cross.SetActive(false);
		}
		
	}//end Awake
	
	// Update is called once per frame
	void Update () {
	
	}//end update

	public void Mute(){

		// The state counts as muted only if both tracks are muted. Any mixed state goes to muted.
		if(Track1.mute && Track2.mute){
			Track1.mute = false;
			Track2.mute = false;
			Cross.SetActive(false);
			// Saved so Awake restores the same state the next time the object loads.
			PlayerPrefs.SetInt("Song Muted", 0);
		}
		else{
		Track1.mute = true;
		Track2.mute = true;
		Cross.SetActive(true);
		PlayerPrefs.SetInt("Song Muted", 1);
		}

	}//end Mute

}//end class
