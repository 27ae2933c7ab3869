/*
 * Moves the object each frame by a random step of up to 1.5 units on x and y. The step does not
 * use deltaTime, so speed depends on frame rate. The object snaps back to the world origin when it
 * leaves x in [-15, 15] or y in [-10, 15].
 */
using UnityEngine;

public class RandomMove : MonoBehaviour {
	
	private Vector3 vec3;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
		freeroam();

	}
	
	void freeroam(){
		
		vec3.x = Random.Range(-15.0f, 15.0f);
		vec3.y = Random.Range(-15.0f, 15.0f);
		vec3.z = 0.0f;
		
		// Translate uses the object's local axes; 0.1 × up to 15 gives at most 1.5 units per axis.
		transform.Translate(vec3*0.1f);
		
		if (transform.position.x > 15.0f)
		{
			transform.position = new Vector3(0.0f, 0.0f, 0.0f);
		}
		if (transform.position.x < -15.0f)
		{
			transform.position = new Vector3(0.0f, 0.0f, 0.0f);
		}
		if (transform.position.y > 15.0f)
		{
			transform.position = new Vector3(0.0f, 0.0f, 0.0f);
		}
		if (transform.position.y < -10.0f)
		{
			transform.position = new Vector3(0.0f, 0.0f, 0.0f);
		}
		
	}
}
