/*
 * Applies the saved mute settings when the object wakes. One stored flag sets the mute state of
 * every effect source on the SoundManager found by the "Sound" tag, and a second flag mutes the
 * two music tracks.
 */
using UnityEngine;

public class Audio : MonoBehaviour {

	public AudioSource Track1;
	public AudioSource Track2;

    private SoundManager SoundM;
	
	void Awake () {
		SoundM = GameObject.FindWithTag("Sound").GetComponent<SoundManager>();

		// A missing key reads as 0, so effects stay unmuted unless the flag was saved as exactly
		// 1.
		if(PlayerPrefs.GetInt("Fx Muted") == 1) {
			SoundM.Clicker.mute = true;
			SoundM.Slasher.mute = true;
			SoundM.SlasherLv2.mute = true;
			SoundM.SlasherLv3.mute = true;
			SoundM.SlasherLv4.mute = true;
			SoundM.Masher1.mute = true;
			SoundM.Masher2.mute = true;
			SoundM.MasherX.mute = true;
			SoundM.MasherY.mute = true;
			SoundM.Spinner1.mute = true;
			SoundM.Spinner2.mute = true;
			SoundM.SpinnerX.mute = true;
			SoundM.SpinnerY.mute = true;
			SoundM.Hit.mute = true;
		}
        else {
			SoundM.Clicker.mute = false;
			SoundM.Slasher.mute = false;
			SoundM.SlasherLv2.mute = false;
			SoundM.SlasherLv3.mute = false;
			SoundM.SlasherLv4.mute = false;
			SoundM.Masher1.mute = false;
			SoundM.Masher2.mute = false;
			SoundM.MasherX.mute = false;
			SoundM.MasherY.mute = false;
			SoundM.Spinner1.mute = false;
			SoundM.Spinner2.mute = false;
			SoundM.SpinnerX.mute = false;
			SoundM.SpinnerY.mute = false;
			SoundM.Hit.mute = false;
		}
	
		// Unlike the effects, the tracks are only muted here and never unmuted.
		if(PlayerPrefs.GetInt("Song Muted") == 1) {
			Track1.mute = true;
			Track2.mute = true;
		}
    }
	
	void Update () {
		
	}
}
