using UnityEngine;

public class Bullet : MonoBehaviour
{
	

	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Adds a constant push each frame on top of gravity, so the bullet keeps speeding up.
		rigidbody.AddForce (Vector3.down * 35);
	}
}
