using UnityEngine;

public class PlayerName : MonoBehaviour {
	
	public string PName = string.Empty;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void OnGUI(){

		// Redrawn on every GUI pass and capped at 10 characters.
		PName = GUI.TextField(new Rect(363,225,200,25), PName, 10);

	}
}
