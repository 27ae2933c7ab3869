using UnityEngine;

public class Loading : MonoBehaviour {

	private float Timer;
	private float WaitTime;

	// Use this for initialization
	void Start () {
		Timer = 0;
		// Picks a fresh wait of 5 to 10 seconds each time this loader starts, so the loading
		// screen length varies.
		WaitTime = Random.Range(5f,10f);
	}
	
	// Update is called once per frame
	void Update () {

		Timer += Time.deltaTime;
		if(Timer >= WaitTime)
		{
			// Runs every frame once the wait has passed, so the load call repeats until the scene
			// switch happens.
			Application.LoadLevel(3);
		}
	}
}
