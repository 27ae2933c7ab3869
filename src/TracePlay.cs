/*
 * Plays a timed press effect: while bIsPressed the timer runs with the animator and halo on; after
 * WaitTime seconds the object returns to local (x, y, 0), the halo hides and the animator is
 * disabled and rebound.
 */
using UnityEngine;

public class TracePlay : MonoBehaviour 
{
    public bool bIsPressed;
    public float x;
    public float y;
    public GameObject Halo;
    public float Timer;
    public float WaitTime;
    public Animator Ani;
	// Use this for initialization
	void Start () 
    {
	
	}
	
	// Update is called once per frame
	void Update () 
    {
        if (bIsPressed)
        {
            Timer += Time.deltaTime;
            Ani.enabled = true;
            Halo.SetActive(true);
        }
        if (Timer >= WaitTime)
        {
            bIsPressed = false;
            Timer = 0;
            transform.localPosition = new Vector3(x, y, 0);
            Halo.SetActive(false);
            Ani.enabled = false;
            Ani.Rebind();
        }
	}
}
