/*
 * Keeps the sound-effect mute setting in PlayerPrefs under "Fx Muted" and applies it to the
 * fourteen effect sources of a SoundManager found by the "Sound" tag. Awake reads the stored
 * value, Start applies it, and Mute flips it, applying and saving the new state. The Cross object
 * is shown whenever effects are muted.
 */
using UnityEngine;

public class MuteFx : MonoBehaviour {

	private SoundManager SoundM;
	public GameObject Cross;

	public bool bIsMuted;

	// Use this for initialization
	void Awake () {

		// FindWithTag returns null when no object has the tag, and GetComponent then throws; Start
		// and Mute rely on SoundM being set here.
		SoundM = GameObject.FindWithTag("Sound").GetComponent<SoundManager>();

		// GetInt returns 0 for a missing key, so a first run starts unmuted; any stored value
		// other than 1 also counts as unmuted.
		if(PlayerPrefs.GetInt ("Fx Muted") == 1){

			bIsMuted = true;

		}
		else{
			bIsMuted = false;
		}

	}//end awake

	/// <summary>
	/// Start runs after Awake, so SoundM and bIsMuted are ready before the sources are changed.
	/// </summary>
	void Start () {
	
		if(bIsMuted){

			// Every effect source of the SoundManager is switched.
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
			Cross.SetActive(true);

		}//end IF
		else{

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

			Cross.SetActive(false);


		}//end ELSE
	}//end start
	
	// Update is called once per frame
	void Update () {

	}//end update

	public void Mute(){

		// bIsMuted, not the sources' own mute flags, decides the direction. The PlayerPrefs write
		// keeps the choice for the next Awake.
		if(bIsMuted){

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

			PlayerPrefs.SetInt("Fx Muted", 0);
			Cross.SetActive(false);
			bIsMuted = false;

		}//end if isMuted
		else{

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

			PlayerPrefs.SetInt("Fx Muted", 1);
			Cross.SetActive(true);
			bIsMuted = true;

		}//end else

	}//end mute function

}//end class
