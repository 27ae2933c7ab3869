/*
 * Counts clicks on a masher button; MenuControllor calls Mash for each fresh click over it. When
 * MashNumb reaches MashLimit, Update hides Gobject[0..4] and the mute button, then opens
 * Score_Menu if a name is saved, or NoScore_Menu if not. It also zeroes the four TracePlay timers,
 * resets the count and clears all slash hits through RHits.
 */
using UnityEngine;

public class Menu_Masher : MonoBehaviour {

	
	public GameObject[] Gobject;
	public TracePlay[] TPlay;
	
	public GameObject Score_Menu;
	public GameObject NoScore_Menu;
	
	public GameObject Mute_button;
	
	public AudioSource Fx;
	
	public GameObject Halo;
	public GameObject Shockwave;
	
	public int MashLimit;
	
	public int MashNumb;
	
	public ResetHits RHits;
	
	// Use this for initialization
	void Start () {
		
		MashNumb = 0;
	}
	
	// Update is called once per frame
	void Update () {
		
		// With a MashLimit of 0 or less, this block runs every frame.
		if(MashNumb >= MashLimit)
		{
			
			Leaderboard();
			
			Mute_button.SetActive(false);
			
			TPlay[0].Timer = 0;
			TPlay[1].Timer = 0;
			TPlay[2].Timer = 0;
			TPlay[3].Timer = 0;
			
			
			// Resetting the count here makes the leaderboard open once per MashLimit clicks.
			MashNumb = 0;
			
			RHits.Reset();
		}
	}
	
	public void Mash() {
		// The press is re-checked so one click counts once, even if Mash is called on other
		// frames.
		if (Input.GetButtonDown("Fire1")||Input.GetMouseButtonDown(1) )
		{
			Instantiate(Halo,transform.position + new Vector3(0,0.35f,0), Quaternion.identity);
			
			Instantiate(Shockwave,transform.position + new Vector3(0,0,0), Quaternion.identity);
			
			MashNumb += 1;
			
			Fx.Play();
		}
	}
	
	void Leaderboard() {
		
		Gobject[0].SetActive(false);
		Gobject[1].SetActive(false);
		Gobject[2].SetActive(false);
		Gobject[3].SetActive(false);
		Gobject[4].SetActive(false);

		if (PlayerPrefs.HasKey ("Player Name")) 
		{			
			Score_Menu.SetActive(true);	
		}
		else
		{
			NoScore_Menu.SetActive(true);
		}
	}
	
}
