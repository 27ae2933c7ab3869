/*
 * Stores health as the x scale of the bar, capped at 2.1, and changes it on damage and healing.
 * Each frame Update switches the low-health sprite and borders at 0.4 or below and flags game over
 * at 0.05 or below.
 */
using UnityEngine;

public class HealthBar : MonoBehaviour 

{
	public bool bHealthLow;
	/// <summary>
	/// Divisor that turns damage or healing into a fraction of the current bar width.
	/// </summary>
	private float Health = 750.0f;
	public GameOver GOver;
	
	public SpriteRenderer SpriteRender;
	public Sprite NormalHealthBar;
	public Sprite LowHealthBar;
	
	public GameObject Borders;
	public GameObject BordersLowHealth;
	
	// Use this for initialization
	void Start ()
	
	{
	}
	
	// Update is called once per frame
	void Update () 
	
	{
		// An overshoot from AddHealth is clipped here, snapping both scale and position back to
		// fixed full-bar values.
		if (transform.localScale.x >= 2.1f)
		{
			transform.localScale = new Vector3 (2.1f, .7f, 1.0f);
			transform.localPosition = new Vector3 (9.0f, -3.2f, 5.8f);
		}
		
		if (transform.localScale.x <= 0.4)
		{
			bHealthLow = true;
		}
		
		else
		{
			bHealthLow = false;
		}
		
		// GameOver does the teardown; this only raises the flag.
		if (transform.localScale.x <= 0.05)
		{
			GOver.bIsGameOver = true;
		}
		
		
		
		if (bHealthLow)
		{
			SpriteRender.sprite = LowHealthBar;
			Borders.SetActive (false);
			BordersLowHealth.SetActive (true);
		}
		
		else
		{
			SpriteRender.sprite = NormalHealthBar;
			Borders.SetActive (true);
			BordersLowHealth.SetActive (false);
		}
	}
	
	public void MinusHealth (float amount)
	
	{
		// The change is proportional to the current width. At scale 2.0, 75 damage gives i =
		// 75/750 × 2.0 = 0.2, so scale becomes 1.8 and x position moves by 0.8; at scale 1.0 the
		// same hit removes only 0.1.
		float i = (amount / Health) * transform.localScale.x;
		transform.localScale -= new Vector3 (i, 0, 0);
		transform.localPosition -= new Vector3 ((i * 4), 0, 0);
	}
	
	public void AddHealth (float amount)
	
	{
		// Healing is skipped at 2.0 or above. From 1.95, healing of 75 gives 2.145, which Update
		// then clamps to 2.1.
		if (transform.localScale.x < 2.0f)
		{
			float i = (amount / Health) * transform.localScale.x;
			transform.localScale += new Vector3 (i, 0, 0); 
			transform.localPosition += new Vector3 ((i * 4), 0, 0);
		}
	}
}
