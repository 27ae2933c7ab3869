using UnityEngine;

public class Clicker : MonoBehaviour {			// This script goes on the clickers and turns their gravity off while time is frozen.

	private LevelManager LM;
	private FreezeTime FT;
	// Use this for initialization
	void Start () {
		FT = GameObject.FindWithTag("FreezeTime").GetComponent<FreezeTime>();
		LM = GameObject.Find("Game Manager").GetComponent<LevelManager>();
	}
	
	// Update is called once per frame
	void Update () {
		// Checked every frame, so gravity stays off for as long as time is frozen.
		if (FT.bIsTimeFrozen == true)
			{
				rigidbody.useGravity = false;
			}
		else if (LM.bStillStage == false)
			{
				// Gravity returns only when bStillStage is false; otherwise it keeps its last
				// setting.
				rigidbody.useGravity = true;
			}
		
	}


		

}
