/*
 * Shows directional arrow hints by blinking them. Start hides all five arrows and then blinks the
 * down arrow once. Each public Flash method starts a blink coroutine on one arrow, or on four of
 * them at once. A blink shows the arrow twice for half a second, with a half-second gap between,
 * and then leaves it hidden.
 */
using UnityEngine;
using System.Collections;

public class Arrows : MonoBehaviour {
	
	public GameObject RotateArrow;
	public GameObject UpArrow;
	public GameObject DownArrow;
	public GameObject RightArrow;
	public GameObject LeftArrow;
	
	// Use this for initialization
	void Start () {
		RotateArrow.SetActive(false);
		UpArrow.SetActive(false);
		DownArrow.SetActive(false);
		RightArrow.SetActive(false);
		LeftArrow.SetActive(false);
		FlashDownArrow();
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	public void FlashRotArrow() {
		StartCoroutine(Blink (RotateArrow));
	}
	
	public void FlashUpArrow() {
		StartCoroutine(Blink (UpArrow));
	}
	
	public void FlashDownArrow() {
		StartCoroutine(Blink (DownArrow));
	}
	
	public void FlashRightArrow() {
		StartCoroutine(Blink (RightArrow));
	}
	
	public void FlashLeftArrow() {
		StartCoroutine(Blink (LeftArrow));
	}
	
	/// <summary>
	/// The rotate arrow is not part of this group.
	/// </summary>
	public void FlashAll() {
		StartCoroutine(Blink (UpArrow));
		StartCoroutine(Blink (DownArrow));
		StartCoroutine(Blink (RightArrow));
		StartCoroutine(Blink (LeftArrow));
	}
	IEnumerator Blink(GameObject obj) {
            obj.SetActive(true);
            yield return new WaitForSeconds(0.5f);
            obj.SetActive(false);
            yield return new WaitForSeconds(0.5f);
            obj.SetActive(true);
            yield return new WaitForSeconds(0.5f);
            obj.SetActive(false);
			StopCoroutine (Blink(obj));
        
    }
}
