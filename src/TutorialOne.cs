/*
 * Runs the first tutorial step from a public count of destroyed objects. While the manager's first
 * flag is set and nothing has been destroyed, it spawns one clicker and shows the first text.
 * After one destruction it spawns three more clickers and switches to the second text. At four it
 * hands over to the second tutorial.
 */
using UnityEngine;

public class TutorialOne : MonoBehaviour {
	public GameObject clickerpartB;	

	private TutorialManager TM;
	/// <summary>
	/// These flags make each spawn happen only once, even though Update calls the spawn methods
	/// every frame.
	/// </summary>
	private bool bCanSpawn = true;
	private	bool bCanSpawnClicker = true;
	
	public GameObject clicker;
	public GameObject Text;
	public GameObject TextB;
	public GameObject VisualCue;	
	public int ObjectsDestroyed;

	public FadeObject TextFade;
	public FadeObject CuqFade;
	
	void Start () {
		TM = GameObject.Find("Tutorial Manager").GetComponent<TutorialManager>();
	}

	void Update () {
		if(TM.Tutorial1 && ObjectsDestroyed == 0) {
			Spawn();
			Text.SetActive(true);
			VisualCue.SetActive(true);
		}
        else
            if(ObjectsDestroyed == 1) {
			SpawnClicker();
			Text.SetActive(false);
			TextB.SetActive(true);
		}
        else
            if(ObjectsDestroyed == 4) {
			TM.Tutorial1 = false;
			TM.Tutorial2 = true;
			TextB.SetActive(false);
			VisualCue.SetActive(false);
		}
	}

	void Spawn(){
		if(bCanSpawn)
		{
			Instantiate (clicker, new Vector3(-0.9f, 1.7f, 0f), Quaternion.identity);
			bCanSpawn = false;
		}
		
	}

    void SpawnClicker()
    {
        if (bCanSpawnClicker)
        {
            Instantiate(clickerpartB, new Vector3(-6f, 1.5f, 0f), Quaternion.identity);
			Instantiate(clickerpartB, new Vector3(-0.8f, 5f, 0f), Quaternion.identity);
			Instantiate(clickerpartB, new Vector3(4.4f, 1.5f, 0f), Quaternion.identity);
			bCanSpawnClicker = false;
        }
    }
}
