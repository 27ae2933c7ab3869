using UnityEngine;

/// <summary>
/// Patrols between x -14 and 12 at five units per second.
/// </summary>
public class Airship : MonoBehaviour
{

	public bool Move;

	// Use this for initialization
	void Start ()
	{

	
	}
	
	// Update is called once per frame
	void Update ()
	{
		//Move right - left wall
		if (transform.position.x > 12.0f)
		{
			// Past the right edge, turn back left.
			Move = true;
		}

		//Move left - right wall
		if (transform.position.x < -14.0f)
		{
			Move = false;
		}
		
		if (Move == false)
		{
			transform.Translate (Vector3.right * Time.deltaTime * 5.0f); //moving right
		}
		
		else
		{
			transform.Translate (Vector3.left * Time.deltaTime * 5.0f); //moving left
		}
	}
}
