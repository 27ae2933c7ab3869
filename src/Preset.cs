using UnityEngine;

public class Preset : MonoBehaviour {
	//This is for the prefab that the player can preset before the game
	//starts.


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Destroys any block with one of these tags that enters the trigger. A new block tag needs its
	/// own branch here, or it passes through.
	/// </summary>
	void OnTriggerEnter(Collider col){

		if(col.gameObject.CompareTag ("Clicker")){
			Destroy(col.gameObject);
		}
		else if(col.gameObject.CompareTag("Slasher")){
			Destroy(col.gameObject);
		}
		else if(col.gameObject.CompareTag("Masher")){
			Destroy(col.gameObject);
		}
		//Update for each block.
		else if(col.gameObject.CompareTag ("Slasher Lv2")){
			Destroy(col.gameObject);
		}
		else if(col.gameObject.CompareTag ("Slasher Lv3")){
			Destroy(col.gameObject);
		}
		else if(col.gameObject.CompareTag ("Slasher Lv4")){
			Destroy(col.gameObject);
		}
	}//end OnTrigger
}//end class
