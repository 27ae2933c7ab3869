/*
 * Makes two backlight objects flicker without end: Start launches GlowDown, and it and GlowUp hand
 * off to each other, each waiting a random delay and then switching both lights off or on.
 */
using UnityEngine;
using System.Collections;

public class BackLights : MonoBehaviour {
	public GameObject BacklightA, BacklightB;
	/// <summary>
	/// Upper bound in seconds for each random delay; the lower bound is fixed at 0.1.
	/// </summary>
	public float WaitTime;
	// Use this for initialization
	void Start () {
	
		StartCoroutine ("GlowDown");
	}

	// Update is called once per frame
	void Update () {
		
	}
	
	IEnumerator GlowUp(){
		yield return new WaitForSeconds (Random.Range(0.1f,WaitTime));
		BacklightA.gameObject.SetActive (true);
		BacklightB.gameObject.SetActive (true);
		// Both coroutines are started by name, because StopCoroutine with a string only finds
		// coroutines that were started by name.
		StartCoroutine("GlowDown");
		StopCoroutine ("GlowUp");
	}
	IEnumerator GlowDown(){
		yield return new WaitForSeconds (Random.Range(0.1f,WaitTime));
		BacklightA.gameObject.SetActive (false);
		BacklightB.gameObject.SetActive (false);
		StartCoroutine("GlowUp");
		StopCoroutine ("GlowDown");
	}
}
