using UnityEngine;

public class TutorialFour : MonoBehaviour {
	
	private TutorialManager TM;
	public int ObjectsDestroyed;
	public GameObject Text;
	public GameObject TextB;
	public GameObject QuitGui;
	public GameObject Borders;
	public GameObject Stage;
	public GameObject[] VisualCue;
	public GameObject Masher;
	public GameObject Spinner;
	public GameObject ComboGUI;
	public ComboManager CM;

	private bool bCanSpawn = true;
	// Use this for initialization
	void Start () {
		TM = GameObject.Find ("Tutorial Manager").GetComponent<TutorialManager>();
	}
	
	// Update is called once per frame
	void Update () {
		//if the slashing part was reach, but the objects haven't been destroyed, begin the tutorial and spawn new objects.
		if (TM.Tutorial4 == true && ObjectsDestroyed == 0) 
		{
			Text.SetActive (true);
			// VisualCue needs at least 7 entries or this throws.
			VisualCue [0].SetActive (true);
			VisualCue [1].SetActive (true);
			VisualCue [2].SetActive (true);
			VisualCue [3].SetActive (true);
			VisualCue [4].SetActive (true);
			VisualCue [5].SetActive (true);
			VisualCue [6].SetActive (true);
			Spawn ();
			//disable the spawner for the previous tutorial.
			GameObject.Find("Tutorial 3").GetComponent<TutorialThree>().enabled = false;
		}

		//if the objects have been destroyed, reveal the rest of the game play and end of tutorial.
		if(ObjectsDestroyed == 2)
		{
			Text.SetActive (false);
			VisualCue [0].SetActive (false);
			VisualCue [1].SetActive (false);
			VisualCue [2].SetActive (false);
			VisualCue [3].SetActive (false);
			VisualCue [4].SetActive (false);
			VisualCue [5].SetActive (false);
			VisualCue [6].SetActive (false);
			Borders.SetActive (true);
			Stage.SetActive(true);
			ComboGUI.SetActive(true);
			// The combo manager stays off until the end of the tutorial, so combos count only from
			// here on.
			CM.enabled = true;
			TextB.SetActive(true);
			QuitGui.SetActive(true);
		}
	}
	
	//spawns the objects
	void Spawn()
	{
		if (bCanSpawn == true) {
			// Masher is spawned on the left and Spinner on the right of the stage.
			Instantiate (this.Masher, new Vector3 (-10,5.6f,0), Quaternion.identity);
			Instantiate (this.Spinner, new Vector3 (11,5.2f,0), Quaternion.identity);
			bCanSpawn = false;
		}
	}
}
