/*
 * Ends the run when bIsGameOver is set, which HealthBar does. On that frame it resets the camera
 * and disables the pause controls, HUD, player controller, level, difficulty and background
 * managers, boundaries and fog. It then shows the end screen and disables itself.
 */
using UnityEngine;

public class GameOver : MonoBehaviour

{
	public Pause Pause;
	public GameObject PauseIcon;
	public GameObject ContinueIcon;
	public SS_SpawnPoint StandLevelSP;
	public GameObject heal;
	public GUIText Score;
	public GUIText Combo;
	public GameObject Borders;
	public GameObject Borders2;
	public GameObject HealthBar;
	public GameObject EnterNScreen;
	public PlayerController PC;
	public GameObject BoundariesA;
	public GameObject BoundariesB;
	public GameObject BoundariesC;
	public GameObject BoundariesD;
	public GameObject BoundariesE;
	public GameObject Fog;
	
	public LevelManager LM;
	public DifficultyManager DM;
	public CameraManager CM;
	public Background_Color BColor;
	
	/// <summary>
	/// Polled in Update; setting it from elsewhere triggers the teardown on the next frame this
	/// component runs.
	/// </summary>
	public bool bIsGameOver;
	
	// Use this for initialization
	void Start ()
	
	{	
	}
	
	// Update is called once per frame
	void Update ()
	
	{
		if (bIsGameOver)
		{
			CM.SetCameraNormal ();
			
			this.Pause.enabled = false;
			PauseIcon.SetActive (false);
			ContinueIcon.SetActive (false);
			Score.enabled = false;
			Combo.enabled = false;
			this.LM.enabled = false;
			// Disabling the DifficultyManager stops its Update, which would otherwise keep turning
			// the HUD back on through EnterNightmare.
			this.DM.enabled = false;
			this.BColor.enabled = false;
			Borders.SetActive (false);
			Borders2.SetActive (false);
			this.PC.enabled = false;
			this.HealthBar.SetActive (false);
			heal.SetActive (false);
			
			BoundariesA.SetActive (false);
			BoundariesB.SetActive (false);
			BoundariesC.SetActive (false);
			BoundariesD.SetActive (false);
			BoundariesE.SetActive (false);
			Fog.SetActive (false);
			
			this.EnterNScreen.SetActive (true);
			// Disabling itself makes the teardown run exactly once.
			this.enabled = false;
			this.StandLevelSP.enabled = false;
		} 
	}
}
