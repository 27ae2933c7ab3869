using UnityEngine;

/// <summary>
/// Removes its own object t seconds after the Destroy call.
/// </summary>
public class DestorySelf : MonoBehaviour 
{
	public float t;
	// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		Destroy(gameObject, t);
	}
}
