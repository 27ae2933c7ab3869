using UnityEngine;

public class Quit_Button : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void Quit(){

		// Time scale carries across scene loads, so it is set back to 1 before leaving.
		Time.timeScale = 1;
		Application.LoadLevel(1);

	}
}
