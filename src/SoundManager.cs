/*
 * Holds the fourteen effect AudioSources and exposes one method per source that plays it; MuteFx
 * mutes and unmutes the same fields directly.
 */
using UnityEngine;

public class SoundManager : MonoBehaviour {

	//Wallet for Sound

	public AudioSource Clicker;
	/// <summary>
	/// Every field must be assigned in the Inspector; a missing one throws when its play method or
	/// MuteFx touches it.
	/// </summary>
	public AudioSource Slasher;
	public AudioSource SlasherLv2;
	public AudioSource SlasherLv3;
	public AudioSource SlasherLv4;
	public AudioSource Masher1;
	public AudioSource Masher2;
	public AudioSource MasherX;
	public AudioSource MasherY;
	public AudioSource Spinner1;
	public AudioSource Spinner2;
	public AudioSource SpinnerX;
	public AudioSource SpinnerY;
	public AudioSource Hit;


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Play restarts the clip from the beginning if the source is already playing, so repeated
	/// calls cut the sound rather than layer it.
	/// </summary>
	public void ClickerPlay(){
		Clicker.Play ();
	}

	public void SlasherPlay(){
		Slasher.Play ();
	}

	public void SlasherLv2Play(){
		SlasherLv2.Play();
	}

	public void SlasherLv3Play(){
		SlasherLv3.Play();
	}

	public void SlasherLv4Play(){
		SlasherLv4.Play();
	}

	public void Masher1Play(){
		Masher1.Play ();
	}

	public void Masher2Play(){
		Masher2.Play ();
	}

	public void MasherXPlay(){
		MasherX.Play ();
	}

	public void MasherYPlay(){
		MasherY.Play ();
	}

	public void Spinner1Play(){
		Spinner1.Play ();
	}

	public void Spinner2Play(){
		Spinner2.Play ();
	}

	public void SpinnerXPlay(){
		SpinnerX.Play ();
	}
	
	public void SpinnerYPlay(){
		SpinnerY.Play ();
	}

	public void HitPlay(){
		Hit.Play ();
	}
}//end class
