/*
 * Draws a cursor trail and glow while a mouse button is held, and exposes bIsMousePressed, which
 * PlayerController requires before slashing or spinning.
 */
using UnityEngine;

public class TrailLine : MonoBehaviour 
{
    public bool bIsMousePressed;
    public TrailRenderer TRender;
    
    Vector3 mousePos;
    public GameObject TraceGlow;
	// Use this for initialization
	void Start () 
    {

	}
	
	// Update is called once per frame
	void Update () 
    {
        if (Input.GetMouseButtonDown(0) || Input.GetMouseButtonDown(1))
        {
            bIsMousePressed = true;
            TRender.time = 0.75f;
        }
        // Runs before the release check, so on the release frame the glow stays on and hides only
        // on the next frame; a trail time of 0 clears the trail.
        if (!bIsMousePressed)
        {
            TRender.time = 0;
            TraceGlow.SetActive(false);
        }
        if (Input.GetMouseButtonUp(0) || Input.GetMouseButtonUp(1))
        {
          bIsMousePressed = false;
        }

        if (bIsMousePressed)
        {
            mousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            mousePos.z = 0.0f;
            TRender.time = 0.75f;
            TraceGlow.SetActive(true);
            TraceGlow.transform.position = mousePos;
        }
        
    }
}
