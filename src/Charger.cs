/*
 * Once the object is at y 6 or lower, it hovers without gravity for 3.5 seconds, then Charge drops
 * it with gravity and a downward push.
 */
using UnityEngine;

public class Charger : MonoBehaviour
{

	private float Timer = 3.5f;

	bool bCanCharge;
	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{

		if (transform.position.y <= 6.0f)
		{
			bCanCharge = true;
		}

		if (bCanCharge == true)
		{

			rigidbody.useGravity = false;



			Timer -= Time.deltaTime;
			
			if (Timer <= 0)
			{
				// Timer is held at zero, so Charge runs again on every later frame.
				Timer = 0.0f;
				Charge();
			}
		}
	}

	public void Charge ()
	{
		rigidbody.useGravity = true;
		rigidbody.AddForce (Vector3.down * 150);
	}
}
