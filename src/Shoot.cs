using UnityEngine;

/// <summary>
/// Fires a block from SpawnPoint every TimeLimit seconds.
/// </summary>
public class Shoot : MonoBehaviour
{

	public Transform SpawnPoint;
	public float TimeLimit;
	private float Timer;
	public GameObject Block;

	// Use this for initialization
	void Start ()
	{

	}
	
	// Update is called once per frame
	void Update ()
	{
		Timer += Time.deltaTime;

		if (Timer >= TimeLimit)
		{
			Spawn ();
		}
	}

	public void Spawn()
	{
		Timer = 0.0f;
		GameObject spawned = (GameObject)Instantiate (Block, SpawnPoint.position, Quaternion.identity);
			// Pushes against SpawnPoint's up direction, so the spawner's rotation sets where shots
			// go.
			spawned.rigidbody.AddForce (SpawnPoint.up * -500);
	}
}
