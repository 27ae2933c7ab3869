using UnityEngine;

/// <summary>
/// Spins the shuriken by adding torque every frame; the spin builds up until drag limits it.
/// </summary>
public class Shuriken : MonoBehaviour
{
	

	// Use this for initialization
	void Start ()
	{

	
	}
	
	// Update is called once per frame
	void Update ()
	{
		rigidbody.AddTorque (new Vector3 (0, 0, 4));
	}
}
