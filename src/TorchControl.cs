/*
 * Lets the player choose one of four facing directions with the arrow keys or WASD and lights only
 * the matching torch, while an on-screen arrow pad shows which keys are held. Update refreshes the
 * pad every frame and then handles new key presses; the private flags remember the lit torch, so
 * pressing the same direction again does nothing.
 */
using UnityEngine;

public class TorchControl : MonoBehaviour
{
	private bool bNorth;
	private bool bSouth;
	private bool bEast;
	private bool bWest;
	/// <summary>
	/// Index order is north, south, east, west: 0 is Up/W, 1 is Down/S, 2 is Right/D, 3 is Left/A.
	/// </summary>
	public GameObject[] Torch;
	/// <summary>
	/// Unlike Torch, slots 2 and 3 here are Left and Right; each Arrows slot is the idle image and
	/// the PressedArrows slot with the same index is its held image.
	/// </summary>
	public GameObject[] Arrows;
	public GameObject[] PressedArrows;
	// Use this for initialization
	void Start () 
	{
		// Only the flags are set here; no torch is switched, so whichever torches start active in
		// the scene stay lit until the first press.
		bNorth = true;
		bSouth = false;
		bEast = false;
		bWest = false;
	}
	
	// Update is called once per frame
	void Update () 
	{
		// UpdateGUI uses GetKey, which is true on every frame a key is held, while the checks
		// below use GetKeyDown, which is true only on the frame the key goes down.
		UpdateGUI ();
		if (Input.GetKeyDown (KeyCode.UpArrow) || Input.GetKeyDown (KeyCode.W)) {
						if (!bNorth) {
								Torch [0].gameObject.SetActive (true);
								Torch [1].gameObject.SetActive (false);
								Torch [2].gameObject.SetActive (false);
								Torch [3].gameObject.SetActive (false);
								bNorth = true;
								bSouth = false;
								bEast = false;
								bWest = false;
						}

				}
		if (Input.GetKeyDown (KeyCode.DownArrow) || Input.GetKeyDown (KeyCode.S)) {
			if (!bSouth) {
						
				Torch [0].gameObject.SetActive (false);
					Torch [1].gameObject.SetActive (true);
					Torch [2].gameObject.SetActive (false);
					Torch [3].gameObject.SetActive (false);
					
					bNorth = false;
					bSouth = true;
						bEast = false;
					bWest = false;
								
							}
						
				}
		if (Input.GetKeyDown (KeyCode.RightArrow) || Input.GetKeyDown (KeyCode.D)) {
			if (!bEast) {
				
				Torch [0].gameObject.SetActive (false);
					Torch [1].gameObject.SetActive (false);
					Torch [2].gameObject.SetActive (true);
					Torch [3].gameObject.SetActive (false);
					
						bNorth = false;
					bSouth = false;
						bEast = true;
					bWest = false;
				
							}
				}
		// If several direction keys go down in the same frame, each branch runs in turn, so west,
		// checked last, ends up lit.
		if (Input.GetKeyDown (KeyCode.LeftArrow) || Input.GetKeyDown (KeyCode.A)) {
			if (!bWest) {
				
				Torch [0].gameObject.SetActive (false);
					Torch [1].gameObject.SetActive (false);
					Torch [2].gameObject.SetActive (false);
					Torch [3].gameObject.SetActive (true);
					
						bNorth = false;
					bSouth = false;
						bEast = false;
					bWest = true;
				
				
							}
				
				}

	}
	void UpdateGUI()
	{
		// Each pair always shows exactly one of its two images: the pressed image while the key is
		// held, the idle image otherwise.
		if (Input.GetKey (KeyCode.UpArrow) || Input.GetKey (KeyCode.W)) {
			PressedArrows [0].gameObject.SetActive(true);
			Arrows[0].gameObject.SetActive(false);
		} else {
			Arrows[0].gameObject.SetActive(true);
			PressedArrows [0].gameObject.SetActive(false);
		}
				if (Input.GetKey (KeyCode.DownArrow) || Input.GetKey (KeyCode.S)) {
			PressedArrows [1].gameObject.SetActive (true);
			Arrows[1].gameObject.SetActive(false);
				} else {
			Arrows[1].gameObject.SetActive(true);
			PressedArrows [1].gameObject.SetActive (false);
				}
		if (Input.GetKey (KeyCode.LeftArrow) || Input.GetKey (KeyCode.A)) {
			PressedArrows [2].gameObject.SetActive (true);
			Arrows[2].gameObject.SetActive(false);		
		} else {
			Arrows[2].gameObject.SetActive(true);
			PressedArrows [2].gameObject.SetActive (false);
		}
				if (Input.GetKey (KeyCode.RightArrow) || Input.GetKey (KeyCode.D)) {
			PressedArrows [3].gameObject.SetActive (true);
			Arrows[3].gameObject.SetActive(false);
				} else {
			Arrows[3].gameObject.SetActive(true);
			PressedArrows [3].gameObject.SetActive (false);
				}

	}
}
