/*
 * Gives the camera background a random colour after a random wait of 5 to 8 seconds.
 */
using UnityEngine;

public class Background_Color : MonoBehaviour {
	float WaitTime;
	float Timer;

	void Start () {
		Timer = 0;
	}
	
	// Update is called once per frame
	void Update () {
		WaitTime = Random.Range(5f, 8f);

			Timer += Time.deltaTime;
			if (Timer >= WaitTime) {
			ChangeColor();
			}
	}

	void ChangeColor() {
		// Each channel stays between 0.2 and 0.65, so colours avoid both near black and near
		// white.
		float r = Random.Range (0.2f, 0.65f);
		float g = Random.Range (0.2f, 0.65f);
		float b = Random.Range (0.2f, 0.65f);
		Color mycolor = new Color(r, g, b);
		Camera.main.backgroundColor = mycolor;
		Timer = 0;
	}
}
