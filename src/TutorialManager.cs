using UnityEngine;

public class TutorialManager : MonoBehaviour {

	public GameObject BeginningText;
	public GameObject Dust;
	public AudioSource TutorialMusic;
	public Vector2 CanvasSize;
	public bool Tutorial1;
	public bool Tutorial2;
	public bool Tutorial3;
	public bool Tutorial4;
	public float Timer;
	private float waitTime = 1.5f;
	public int windowHeight = 997;
	public int windowWidth = 532;

	void Awake()
	{
	}
	// Update is called once per frame
	void Update () 
	{
		//move onto the next tutorial if necessary
		ChangeTutorial ();
		//play the music if tutorial is on.
		if (Tutorial1) 
		{
			// Play restarts only when stopped, so the track loops without restarting each frame.
			if( TutorialMusic.isPlaying == false)
			{
				TutorialMusic.Play();
			}
			Dust.SetActive (true);
		}
	}

	//if the initial text is gone, begin the first tutorial.
	void ChangeTutorial()
	{
		// A destroyed BeginningText counts as false, so stage 1 starts once the intro text is
		// destroyed.
		if (!BeginningText && Tutorial1 == false) 
		{
			Tutorial1 = true;
		}
	}
}
