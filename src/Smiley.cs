using UnityEngine;

public class Smiley : MonoBehaviour {

	public GameObject smiley;
	private float timer;
	private bool bIsSmiling;
	private float waitTime = 3f;

	// Use this for initialization
	void Start () {
		// Starts hidden until Smile is called.
		smiley.SetActive (false);
	}//end start
	
	// Update is called once per frame
	void Update () {

		if(bIsSmiling){
			smiley.SetActive(true);
			timer += Time.deltaTime;
			
			// Shown for waitTime seconds, then hidden, with the timer reset for the next call.
			if(timer >= waitTime){
				smiley.SetActive(false);
				bIsSmiling = false;
				timer = 0;
			}//end if timer > waittime
		}//end if issmiling
	}//end update
	/// <summary>
	/// A call while already smiling does not restart the timer.
	/// </summary>
	public void Smile(){

		bIsSmiling = true;
	}//end smile
}//end class
