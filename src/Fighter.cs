using UnityEngine;

/// <summary>
/// Only holds movement flags; other scripts are expected to read or set them.
/// </summary>
public class Fighter : MonoBehaviour
{

	public bool State_MoveLeft;
	public bool State_MoveRight;

	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
	}
	
}
