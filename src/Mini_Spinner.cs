/*
 * Counts down SpinTime while Spin runs with the left button held, turning the object by the
 * cursor's horizontal offset; Update then spawns effects, scores and destroys it once the time
 * runs out.
 */
using UnityEngine;

public class Mini_Spinner : MonoBehaviour {
	public float SpinTime;
	public GameObject Exp;
	private ScoreManager SM;
	public GameObject Halo;
	public GameObject Point;
	private SoundManager SoundM;

	
	void Start () {
		SM = GameObject.Find("Score Manager").GetComponent<ScoreManager>();
		SoundM = GameObject.FindWithTag("Sound").GetComponent<SoundManager>();
	}
	
	void Update () {
		if (SpinTime <= 0f) { //how to win
			Instantiate (Halo, gameObject.transform.position , Quaternion.identity);
			Instantiate (Exp, gameObject.transform.position , Quaternion.identity);
			SM.Add5();
			Instantiate (Point, gameObject.transform.position + new Vector3(0f , -0.1f ,0f), Quaternion.identity);
			SoundM.Spinner2Play();
			Destroy (gameObject);
		}
	}
	
	public void Spin() { //attack function
		if (Input.GetMouseButton(0)) {
			// Pixel offset becomes degrees unscaled by frame time: 30 px right of the object turns
			// it 30 degrees.
			float mouseX = Input.mousePosition.x - Camera.main.WorldToScreenPoint(transform.position).x;
			gameObject.transform.Rotate (new Vector3 (0f, 0f, mouseX));
			SpinTime -= Time.deltaTime;
			SoundM.Spinner1Play(); //sound
		}
	}
}
