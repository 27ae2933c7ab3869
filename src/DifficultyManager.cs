/*
 * Scales enemy spawning to the score, raising the pressure through five tiers and then running a
 * timed switch into a final Nightmare phase. Each frame Update walks the tiers in a fixed order,
 * and each tier overwrites the spawner wait times, spawn point limits and enabled flags written by
 * the tiers before it. Past 2015 points, SetNightmare hides the HUD and stops the first track for
 * five seconds. EnterNightmare then restores the HUD, starts the second track and sets up the
 * Nightmare spawners. LevelManager and Background_Color are turned off for that phase.
 */
using UnityEngine;

public class DifficultyManager : MonoBehaviour

{
	public LevelManager LM;
	public ScoreManager SM;
	public Background_Color B_Color;
	
	public SpawnManager[] UpwardSpawnM;
	public SpawnManager[] RightwardSpawnM;
	public SpawnManager[] LeftwardSpawnM;
	public SpawnManager[] NightmareSpawnM;
	
	public SpawnPoint[] UpwardSpawnP;
	public SpawnPoint[] RightwardSpawnP;
	public SpawnPoint[] LeftwardSpawnP;
	public SpawnPoint[] NightmareSpawnP;
	
	public bool bIsEasy = true;
	public bool bIsNormal;
	public bool bIsHard;
	public bool bIsVeryHard;
	public bool bIsInsane;
	public bool bIsNightmare;
	
	public GameObject TraceLine;
	public GameObject Particles;
	public GameObject Backlights;
	public GameObject PreNightmareBox;
	public GameObject Glitch;
	public GameObject PauseIcon;
	public Pause Pause;
	public GameObject Dust;
	public GUIText Score;
	public GUIText Combo;
	public GameObject Borders;
	public GameObject Borders2;
	public GameObject HealthBar;

	public GUIText WarningText1;
	public GUIText WarningText2;
	public WarningGui Warning1;
	public WarningGui Warning2;
	
	public AudioSource Track1;
	public AudioSource Track2;
	
	/// <summary>
	/// Length in seconds of the pre-Nightmare blackout; Timer counts up to it and is then held
	/// there.
	/// </summary>
	private float waitTime = 5.0f;
	private float Timer;
	/// <summary>
	/// True while the blackout is running and false once EnterNightmare has taken over; nothing in
	/// this class reads it.
	/// </summary>
	public bool bSetNightmare;
	
	// Use this for initialization
	void Start ()
	
	{
		// Stopping before Play makes the first track restart from its beginning even if it was
		// already playing.
		Track1.Stop ();
		Track2.Stop ();
		Track1.Play ();
		
		// Random.Range with floats can return either bound, so the level manager gets a value from
		// 50 to 60 inclusive.
		LM.WaitTime = Random.Range (50.0f, 60.0f);
		
		// While bIsEasy keeps its default of true, the first Update overwrites all of these with
		// the Easy values (2/3 and limit 2).
		RightwardSpawnM[0].waitTime = 3.0f;
		RightwardSpawnM[1].waitTime = 4.0f;
		LeftwardSpawnM[0].waitTime = 3.0f;
		LeftwardSpawnM[1].waitTime = 4.0f;
		
		UpwardSpawnM[0].waitTime = 3.0f;
		UpwardSpawnM[1].waitTime = 5.0f;
		
		UpwardSpawnP[0].limit = 3;
		UpwardSpawnP[1].limit = 3;
		UpwardSpawnP[2].limit = 3;
		UpwardSpawnP[3].limit = 3;
		UpwardSpawnP[4].limit = 3;
		UpwardSpawnP[5].limit = 3;
		UpwardSpawnP[6].limit = 3;
		UpwardSpawnP[7].limit = 3;
	}
	
	// Update is called once per frame
	void Update ()
	
	{
		// Nothing in this class sets bIsEasy back to true, so this block stops for good once the
		// score first passes 100.
		if (bIsEasy)
		{
			RightwardSpawnM[0].waitTime = 2.0f;
			RightwardSpawnM[1].waitTime = 3.0f;
			LeftwardSpawnM[0].waitTime = 2.0f;
			LeftwardSpawnM[1].waitTime = 3.0f;
			
			UpwardSpawnM[0].waitTime = 2.0f;
			UpwardSpawnM[1].waitTime = 4.0f;
			
			UpwardSpawnP[0].limit = 2;
			UpwardSpawnP[1].limit = 2;
			UpwardSpawnP[2].limit = 2;
			UpwardSpawnP[3].limit = 2;
			UpwardSpawnP[4].limit = 2;
			UpwardSpawnP[5].limit = 2;
			UpwardSpawnP[6].limit = 2;
			UpwardSpawnP[7].limit = 2;
		}
		
		
		// The score tests set each tier flag again on every frame, and only the next test clears
		// it. For example, at a score of 700 the Normal and Hard blocks still run every frame
		// before VeryHard, so later blocks decide the final values.
		if (SM.Score > 100)
		{
			bIsEasy = false;
			bIsNormal = true;
		}
		
		if (bIsNormal)
		{
			UpwardSpawnM[2].enabled = true;
			UpwardSpawnP[0].limit = 2;
			UpwardSpawnP[1].limit = 2;
			UpwardSpawnP[2].limit = 2;
			UpwardSpawnP[3].limit = 2;
			UpwardSpawnP[4].limit = 2;
			UpwardSpawnP[5].limit = 2;
			UpwardSpawnP[6].limit = 2;
			UpwardSpawnP[7].limit = 2;
			
			RightwardSpawnM[0].waitTime = 2.0f;
			RightwardSpawnM[1].waitTime = 2.0f;
			LeftwardSpawnM[0].waitTime = 2.0f;
			LeftwardSpawnM[1].waitTime = 2.0f;
			UpwardSpawnM[0].waitTime = 2.0f;
			UpwardSpawnM[1].waitTime = 3.0f;
			UpwardSpawnM[2].waitTime = 4.0f;
		}
		
		if (SM.Score > 300)
		{
			bIsNormal = false;
			bIsHard = true;
		}
		
		if (bIsHard)
		{
			// The range check skips the exact scores 300 and 600, so at 600 this block leaves the
			// values from the Normal block in place.
			if (SM.Score > 300 && SM.Score < 600)
			{
				// UpwardSpawnM[3] is enabled only here, so it turns on only if some frame sees a
				// score from 301 to 599.
				UpwardSpawnM[3].enabled = true;
				UpwardSpawnM[3].waitTime = 4.0f;
				
				UpwardSpawnP[0].limit = 0;
				UpwardSpawnP[1].limit = 0;
				UpwardSpawnP[2].limit = 0;
				UpwardSpawnP[3].limit = 0;
				UpwardSpawnP[4].limit = 0;
				UpwardSpawnP[5].limit = 0;
				UpwardSpawnP[6].limit = 0;
				UpwardSpawnP[7].limit = 0;
				
				UpwardSpawnP[0].waitTime = 3.0f;
				UpwardSpawnP[1].waitTime = 3.0f;
				UpwardSpawnP[2].waitTime = 3.0f;
				UpwardSpawnP[3].waitTime = 3.0f;
				UpwardSpawnP[4].waitTime = 3.0f;
				UpwardSpawnP[5].waitTime = 3.0f;
				UpwardSpawnP[6].waitTime = 3.0f;
				UpwardSpawnP[7].waitTime = 3.0f;
				
				RightwardSpawnM[0].waitTime = 1.0f;
				RightwardSpawnM[1].waitTime = 1.5f;
				
				RightwardSpawnP[0].waitTime = 3.0f;
				RightwardSpawnP[1].waitTime = 3.0f;
				RightwardSpawnP[2].waitTime = 3.0f;
				RightwardSpawnP[3].waitTime = 3.0f;
				RightwardSpawnP[4].waitTime = 3.0f;
				RightwardSpawnP[5].waitTime = 3.0f;
				
				LeftwardSpawnM[0].waitTime = 1.0f;
				LeftwardSpawnM[1].waitTime = 1.5f;
				
				LeftwardSpawnP[0].waitTime = 3.0f;
				LeftwardSpawnP[1].waitTime = 3.0f;
				LeftwardSpawnP[2].waitTime = 3.0f;
				LeftwardSpawnP[3].waitTime = 3.0f;
				LeftwardSpawnP[4].waitTime = 3.0f;
				LeftwardSpawnP[5].waitTime = 3.0f;
			}
		}
		
		if (SM.Score > 600)
		{
			bIsHard = false;
			bIsVeryHard = true;
		}
		
		if (bIsVeryHard)
		{
			if (SM.Score > 600 && SM.Score < 1300)
			{
				UpwardSpawnM[0].waitTime = 1.0f;
				
				RightwardSpawnM[0].waitTime =  1.0f;
				RightwardSpawnM[1].waitTime = 1.0f;
				
				LeftwardSpawnM[0].waitTime = 1.0f;
				LeftwardSpawnM[1].waitTime = 1.0f;
			}
		}
		
		if (SM.Score > 1300)
		{
			bIsVeryHard = false;
			bIsInsane = true;
		}
		
		// The flag is set again every frame above 1300, so these values are also written during
		// the Nightmare phase.
		if (bIsInsane)
		{
			UpwardSpawnM[0].waitTime = 1.0f;
			UpwardSpawnM[1].waitTime = 2.0f;
			UpwardSpawnM[2].waitTime = 3.0f;
			UpwardSpawnM[3].waitTime = 3.0f;
			
			RightwardSpawnM[0].waitTime = 0.8f;
			RightwardSpawnM[1].waitTime = 1.0f;
			
			LeftwardSpawnM[0].waitTime = 0.8f;
			LeftwardSpawnM[1].waitTime = 1.0f;
		}
		
		if (SM.Score >= 2015)
		{
			bIsInsane = false;
			bIsNightmare = true;
		}
		
		if (bIsNightmare)
		{
			// Timer counts up from zero; at about 60 frames per second it takes roughly 300 frames
			// to reach the 5 second waitTime.
			Timer += Time.deltaTime;

			if (Timer >= waitTime)
			{
				// Clamping to exactly waitTime keeps Timer from growing without limit and makes
				// the later Timer < waitTime test false from now on, so SetNightmare never runs
				// again.
				Timer = waitTime;
				
				EnterNightmare ();
				bSetNightmare = false;
			}
			
			// LevelManager and Background_Color are disabled every frame so they cannot overwrite
			// the near-black background set next.
			LM.SetNightmareStage ();
			LM.enabled = false;
			B_Color.enabled = false;
			
			Camera.main.backgroundColor = new Color (0.015f, 0.015f, 0.015f);
			
			// SetNightmare runs on every frame before the five seconds are up, and EnterNightmare
			// runs on every frame after.
			if (Timer < waitTime)
			{
				SetNightmare ();
				bSetNightmare = true;
			}
		}
	}
	
	/// <summary>
	/// Blackout stage: stops Track1, locks the cursor, hides the trail, effects, HUD, borders,
	/// health bar and warnings, and shows the glitch and pre-Nightmare overlays.
	/// </summary>
	public void SetNightmare ()
	
	{
		if (Track1.isPlaying)
		{
			Track1.Stop ();
		}
		Screen.lockCursor = true;
		this.TraceLine.SetActive (false);
		Particles.SetActive (false);
		Backlights.SetActive (false);
		this.Pause.enabled = false;
		Dust.SetActive (false);
		PauseIcon.SetActive (false);
		Score.enabled = false;
		Combo.enabled = false;
		Borders.SetActive (false);
		Borders2.SetActive (false);
		this.HealthBar.SetActive (false);
		
		Warning1.enabled = false;
		Warning2.enabled = false;
		WarningText1.enabled = false;
		WarningText2.enabled = false;
		
		
		Glitch.SetActive (true);
		PreNightmareBox.SetActive (true);
	}
	
	/// <summary>
	/// Runs every frame after the blackout, so each assignment here is applied again each frame.
	/// </summary>
	public void EnterNightmare ()
	
	{
		// Checking isPlaying keeps Track2 from restarting every frame, and the pause check keeps
		// it silent while the game is paused.
		if (!Track2.isPlaying && !this.Pause.bIsPaused)
		{
			Track2.Play ();
		}
	
		
		Screen.lockCursor = false;
		this.TraceLine.SetActive (true);
		Particles.SetActive (true);
		Backlights.SetActive (true);
		this.Pause.enabled = true;
		Dust.SetActive (true);
		PauseIcon.SetActive (true);
		Score.enabled = true;
		Combo.enabled = true;
		Borders.SetActive (true);
		Borders2.SetActive (true);
		this.HealthBar.SetActive (true);
		
		// A Unity object reference is false when it is null or destroyed, so both warnings are
		// enabled only if both still exist.
		if (Warning1 && Warning2)
		{
			Warning1.enabled = true;
			Warning2.enabled = true;
		}
		
		Glitch.SetActive (false);
		PreNightmareBox.SetActive (false);
		
		NightmareSpawnP[0].limit = 0;
		NightmareSpawnP[1].limit = 0;
		NightmareSpawnP[2].limit = 0;
		NightmareSpawnP[3].limit = 0;
		NightmareSpawnP[4].limit = 0;
		NightmareSpawnP[5].limit = 0;
		NightmareSpawnP[6].limit = 0;
		NightmareSpawnP[7].limit = 0;
		
		NightmareSpawnM[2].enabled = true;
		NightmareSpawnM[3].enabled = true;
		NightmareSpawnM[0].waitTime = 1.0f;
		NightmareSpawnM[1].waitTime = 3.0f;
		NightmareSpawnM[2].waitTime = 4.0f;
		NightmareSpawnM[3].waitTime = 4.0f;
		
		// The stages add up: above 2300 the 2100 block also runs, so NightmareSpawnM[4] and [5]
		// are both enabled and the last waitTime assignments win.
		if (SM.Score > 2100)
		{
			NightmareSpawnP[0].limit = 0;
			NightmareSpawnP[1].limit = 0;
			NightmareSpawnP[2].limit = 0;
			NightmareSpawnP[3].limit = 0;
			NightmareSpawnP[4].limit = 0;
			NightmareSpawnP[5].limit = 0;
			NightmareSpawnP[6].limit = 0;
			NightmareSpawnP[7].limit = 0;
			
			NightmareSpawnM[4].enabled = true;
			NightmareSpawnM[0].waitTime = 1.0f;
			NightmareSpawnM[1].waitTime = 2.0f;
			NightmareSpawnM[2].waitTime = 3.0f;
			NightmareSpawnM[3].waitTime = 4.0f;
		}
		
		if (SM.Score > 2300)
		{
			NightmareSpawnM[5].enabled = true;
			NightmareSpawnM[0].waitTime = 1.0f;
			NightmareSpawnM[1].waitTime = 2.0f;
			NightmareSpawnM[2].waitTime = 3.0f;
			NightmareSpawnM[3].waitTime = 3.0f;
		}
	}
}
