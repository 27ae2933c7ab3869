using UnityEngine;

public class EasterEgg : MonoBehaviour {
	
	public Menu_Play MP;
	public Menu_About MA1;
	public Menu_About MA2;
	public Menu_Masher MM;
	public TracePlay[] TPlay;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Activates once P1 on every menu has been hit and at least one tap counted; it keeps
		// setting the flags on every frame while that holds.
		if(MP.P1Hit && MA1.P1Hit && MA2.P1Hit && MM.MashNumb > 0)
		{
			TPlay[0].bIsPressed = true;
			TPlay[1].bIsPressed = true;
			TPlay[2].bIsPressed = true;
			TPlay[3].bIsPressed = true;
		}
	}
}
