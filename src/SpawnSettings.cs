using UnityEngine;

public class SpawnSettings : MonoBehaviour {

	/// <summary>
	/// Copied to this object's Rigidbody every frame.
	/// </summary>
	public float drag;			//input the drag specified on SpawnManager to all of the
								//blocks. I tried using call by reference to modify drag
								//on the blocks but Unity thinks all spawnpoints are sharing
								//the same drag...so just bleh....

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
	
		//modify drag of block with what was specified on SpawnManager.
		GetComponent<Rigidbody>().drag = drag;

	}//end update

}//end class
