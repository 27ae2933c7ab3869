using UnityEngine;

/// <summary>
/// Grows a halo each frame for WaitTime seconds, then removes it.
/// </summary>
public class BlockHalo : MonoBehaviour

{

	public float ScaleFactor;

	public float WaitTime = 0.1f;

	private float Timer;
	
	
	// Use this for initialization
	void Start ()
	{
		Timer = 0.0f;
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		Timer += Time.deltaTime; //looking for seconds.
		
		if (Timer < WaitTime)
		{
			// Growth is per frame, not per second, so the final size depends on frame rate.
			Scale ();
		}
		else
		{
			//Destroy
			Destroy (gameObject);
		}
	}
	
	void Scale()
	{
		//scale for halos
		transform.localScale += new Vector3 (ScaleFactor, ScaleFactor, 0);
	}
}
