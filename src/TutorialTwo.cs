/*
 * Runs the second tutorial from a public count of destroyed objects. While the manager's second
 * flag is set and nothing has been destroyed, it spawns one slasher and shows the first hint.
 * After one destruction it swaps to the second text and three more cues. At five it hands over to
 * the third tutorial.
 */
using UnityEngine;

public class TutorialTwo : MonoBehaviour {
	public GameObject Text;
	public GameObject TextB;
	public GameObject VisualCue;
    	public GameObject VisualCue2;
    	public GameObject VisualCue3;
    	public GameObject VisualCue4;
   	public GameObject slasherT2;
	private TutorialManager TM;
	private bool bCanSpawn = true;	
    	
	public int ObjectsDestroyed;

	void Start () {
		TM = GameObject.Find("Tutorial Manager").GetComponent<TutorialManager>();
	}
	
	void Update () {
		if(TM.Tutorial2 && ObjectsDestroyed == 0) {
			Spawn();
			Text.SetActive(true);
			VisualCue.SetActive(true);
		}
        else
		if(ObjectsDestroyed == 1) {
			Text.SetActive(false);
			TextB.SetActive(true);
			VisualCue2.SetActive(true);
            VisualCue3.SetActive(true);
            VisualCue4.SetActive(true);
			VisualCue.SetActive(false);
		}
        else
            if(ObjectsDestroyed == 5) {
			TM.Tutorial2 = false;
			TM.Tutorial3 = true;
			VisualCue2.SetActive(false);
                	VisualCue3.SetActive(false);
                	VisualCue4.SetActive(false);
			TextB.SetActive(false);
		}

		}

	void Spawn(){
		// The flag makes the slasher appear only once, even though Update calls Spawn every frame.
		if(bCanSpawn)
		{
			Instantiate (slasherT2, new Vector3(-0.9f, 1.7f, 0f), Quaternion.Euler(new Vector3(0, 0, 90)));
			bCanSpawn = false;
		}
		}
}
