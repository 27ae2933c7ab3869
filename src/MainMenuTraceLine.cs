/*
 * Makes a glow follow the cursor while either mouse button is held. A press sets the flag. A
 * release clears it, parks TraceEffect at (0,-6,0) and hides TraceGlow. While the flag is set,
 * both objects move to the cursor's world point.
 */
using UnityEngine;

public class MainMenuTraceLine : MonoBehaviour {
	
	bool bIsMousePressed;
	
	Vector3 mousePos;
	
	public GameObject TraceGlow;
	public GameObject TraceEffect;
	
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update() {
		if (Input.GetMouseButtonDown(0) || Input.GetMouseButtonDown(1))
		{
			bIsMousePressed = true;
		}
		if(Input.GetMouseButtonUp(0) || Input.GetMouseButtonUp(1))
		{
			bIsMousePressed = false;	
			TraceEffect.transform.localPosition = new Vector3(0,-6,0);
			TraceGlow.SetActive(false);
		}
		if(bIsMousePressed)
		{
			mousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			// Depth is zeroed so the glow sits on the z=0 plane.
			mousePos.z = 0;
			// TraceEffect is set in its parent's local space, 3 units below the cursor.
			TraceEffect.transform.localPosition = new Vector3(mousePos.x,mousePos.y - 3,0);
			TraceGlow.SetActive(true);
			TraceGlow.transform.position = mousePos;
			
		}
	}
}
