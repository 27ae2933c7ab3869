using UnityEngine;

public class LoadingBar : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		// Spins about the z axis at 500 degrees per second (10 times 50), independent of frame
		// rate.
		transform.Rotate(new Vector3(0,0,10) * Time.deltaTime * 50);

	}
}
