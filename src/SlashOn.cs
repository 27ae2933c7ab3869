using UnityEngine;

public class SlashOn : MonoBehaviour {


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		//because tutorial 4 is when the slashing comes in game play, always check if the slasher mode needs to be turned on.
		if(gameObject.tag == "Slasher")
		{
			// Slasher Lv4 has no branch here, so its flag is never set.
			GetComponent<Slasher>().bTutorialLevel = true;
		}
		else if(gameObject.tag == "Slasher Lv2")
		{
			GetComponent<SlasherLv2>().bTutorialLevel = true;
		}
		else if(gameObject.tag == "Slasher Lv3")
		{
			GetComponent<SlasherLv3>().bTutorialLevel = true;
		}
	}
}
