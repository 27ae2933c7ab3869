using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class GlowPulse : MonoBehaviour {

	public float MinGlowRate;								// Lower bound for the timer of the glow
	public float MaxGlowRate;								// Upper bound for the timer of the glow
	public Light GlowLight;									// Light glow source
	public float GlowRangeA;								// Initial range of the light
	public float GlowRangeB;								// The range of the light when at its peak

	// Use this for initialization
	void Start () {
		

	

	}
	
	// Update is called once per frame
	void Update () {
		// Both bounds at zero counts as unset, so each delay defaults to a random 0.1–0.3 seconds.
		if (MinGlowRate == 0 && MaxGlowRate == 0)
			{
				MinGlowRate = 0.1f;
				MaxGlowRate = 0.3f;
			}

		StartCoroutine("GlowUp");

		
	}

	 /// <summary>
	 /// GlowUp and GlowDown hand over to each other, swapping the light between GlowRangeB and
	 /// GlowRangeA after each random delay.
	 /// </summary>
	 IEnumerator GlowUp()
		{
			yield return new WaitForSeconds(Random.Range(MinGlowRate, MaxGlowRate));
			GlowLight.range = GlowRangeB;
			StartCoroutine("GlowDown");
			StopCoroutine("GlowUp");
		}

	 IEnumerator GlowDown()
		{
			yield return new WaitForSeconds(Random.Range(MinGlowRate, MaxGlowRate));
			GlowLight.range = GlowRangeA;
			StartCoroutine("GlowUp");
			StopCoroutine("GlowDown");
		}



		

}
