/*
 * Escape flips bIsPaused, and Update applies the state every frame. Paused: pauses the current
 * track (Track2 in nightmare mode, otherwise Track1), sets timeScale to 0, disables PC and LM, and
 * shows the mute, sound-effects and quit icons. Unpaused: restarts the track if it is not playing,
 * sets time to 1, re-enables the controls and TLine, and hides the icons.
 */
using UnityEngine;

public class Pause : MonoBehaviour {
	
	public GameObject Mute_Icon;
	public GameObject Soundfx_Icon;
	public GameObject Quit_Icon;
	public GameObject PauseIcon;
	public DifficultyManager Dmanager;
	public LevelManager LM;
	public GameObject ContinueIcon;
	public PlayerController PC;
	public GameObject TLine;


	public AudioSource Track1;
	public AudioSource Track2;
	
	    public bool bIsPaused;
	// Use this for initialization
	void Start () {

	}

	void Update () {
		

		// Update still runs while timeScale is 0, so Escape can also resume.
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			if(bIsPaused)
			{
				bIsPaused = false;
			}
			else if(!bIsPaused)
			{
				bIsPaused = true;
			}
			
			// TLine is hidden on every toggle, but the unpaused branch below shows it again in the
			// same frame.
			TLine.SetActive(false);

			// Clearing the TrailLine's pressed flag and glow stops a held trace from carrying
			// across the toggle.
			if(TLine.GetComponent<TrailLine>().bIsMousePressed)
				{
					TLine.GetComponent<TrailLine>().bIsMousePressed = false;
					TLine.GetComponent<TrailLine>().TraceGlow.SetActive(false);
				}
		}
		if(bIsPaused)
		{
			if(Dmanager.bIsNightmare)
			{
				Track2.Pause();
				
			}
			else
			{
				Track1.Pause();
			}
			Time.timeScale = 0;
			PauseIcon.SetActive(false);
			ContinueIcon.SetActive(true);
			PC.enabled = false;
			LM.enabled = false;
			Mute_Icon.SetActive(true);
			Quit_Icon.SetActive(true);
			Soundfx_Icon.SetActive(true);
		}
		else
		{
			if(Dmanager.bIsNightmare)
			{
				// The isPlaying test keeps Play from being called every frame while the track is
				// already running.
				if(!Track2.isPlaying)
				{
					Track2.Play();
				}
			}
			else
			{
				if(!Track1.isPlaying)
				{
					Track1.Play();
				}
			}
			
			
		
			Time.timeScale = 1;
			PauseIcon.SetActive(true);
			ContinueIcon.SetActive(false);
			PC.enabled = true;
			LM.enabled = true;
			TLine.SetActive(true);
			Mute_Icon.SetActive(false);
			Quit_Icon.SetActive(false);
			Soundfx_Icon.SetActive(false);
		}
		
		
	}
		
}
