/*
 * Drives the third tutorial, which teaches combos, from a public count of destroyed objects. After
 * two kills the combo multiplier must be above 2 to move on to four gliders; if not, the count
 * resets to 0 and the first pair respawns with a try-again prompt. After six kills the multiplier
 * must be above 4; if not, the count goes back to 2 and the gliders respawn. Passing turns on
 * healing and spawns one last slasher, and a count of seven ends the stage.
 */
using UnityEngine;

public class TutorialThree : MonoBehaviour {
	public GameObject Text;
	public GameObject TextB;
	public GameObject TextC;
	public GameObject TextTryAgain;
	public GameObject Heal;
	public GameObject ComboGUI;
	private TutorialManager TM;
	public ComboManager CM;
	public GameObject[] ComboArrow;
	
	public int ObjectsDestroyed;
	
	public GameObject[] VisualCue;
	public GameObject slasherT3;
    public GameObject LastslasherT3;
	public GameObject clickerT3;
	public GameObject gliderT3;

	/// <summary>
	/// Each spawn flag lets its spawn run once per attempt, and the retry methods set it again
	/// before respawning.
	/// </summary>
	private bool bCanSpawn = true;
	private bool bCanSecondSpawn = true;
    private bool bCanLastSpawn = true;
	private bool bDoneCombo;
	private bool bDoneSecondCombo;
	private bool bTryAgain;
	private bool bSecondTryAgain;
	
	void Start () {
		TM = GameObject.Find("Tutorial Manager").GetComponent<TutorialManager>();
	}
	void Update () {
		// bTryAgain stops this block from running again after a retry has reset the count to 0,
		// which would show the first text again.
		if(TM.Tutorial3 && ObjectsDestroyed == 0 && !bTryAgain) {
			Text.SetActive(true);
            VisualCue[0].SetActive(true);
            VisualCue[1].SetActive(true);
			ComboGUI.SetActive(true);
			CM.enabled = true;
			Spawn();
		}

        // For example, two kills with the multiplier at 3 pass, while at 2 they go to the retry
        // branch. During a second retry the count is 2 again, so !bSecondTryAgain keeps this
        // branch from running again, and bDoneCombo keeps the first retry from firing.
        if(ObjectsDestroyed == 2 && CM.comboMultipler > 2 && !bSecondTryAgain) {	
            bTryAgain = false;
			bDoneCombo = true;
			Text.SetActive(false);
			TextB.SetActive(true);
			TextTryAgain.SetActive(false);
			ComboArrow[0].SetActive(false);
			ComboArrow[1].SetActive(false);
			ComboArrow[2].SetActive(false);
			SecondSpawn();
        }
        else
            if (ObjectsDestroyed == 2 && CM.comboMultipler <= 2 && !bDoneCombo) {
	        	TryAgain();
	        	Text.SetActive(false);
	        	if(bTryAgain) {
                    TextTryAgain.SetActive(true);
					ComboArrow[0].SetActive(true);
					ComboArrow[1].SetActive(true);
					ComboArrow[2].SetActive(true);
				}
			}

        if(ObjectsDestroyed == 6 && CM.comboMultipler > 4) {
            bSecondTryAgain = false;
            bDoneSecondCombo = true;
            TextB.SetActive(false);
			TextC.SetActive(true);
			ComboGUI.SetActive(false);
			VisualCue[0].SetActive(false);
			VisualCue[1].SetActive(false);
			CM.bHeal = true;
			TextTryAgain.SetActive(false);
			ComboArrow[0].SetActive(false);
			ComboArrow[1].SetActive(false);
			ComboArrow[2].SetActive(false);
			ComboArrow[3].SetActive(true);
			Heal.SetActive(true);
            LastSpawn();
        }
        else
            if(ObjectsDestroyed == 6 && CM.comboMultipler <= 4 && !bDoneSecondCombo) {
		    	SecondTryAgain();
		    	TextB.SetActive(false);
		    	if(bSecondTryAgain) {
					TextTryAgain.SetActive(true);
					ComboArrow[0].SetActive(true);
					ComboArrow[1].SetActive(true);
					ComboArrow[2].SetActive(true);
				}
			}

        // Seven ends the stage: the manager moves on to the fourth tutorial, and combo tracking
        // and healing are switched off.
        if (ObjectsDestroyed == 7)
        {
            TM.Tutorial3 = false;
			TM.Tutorial4 = true;
			TextC.SetActive(false);
			CM.enabled = false;
			Heal.SetActive(false);
			ComboArrow[3].SetActive(false);
        }

	}
	
	void TryAgain()
	{
		bTryAgain = true;
		// Resetting to 0 makes Update wait for two new kills from the respawned pair.
		ObjectsDestroyed = 0;
		bCanSpawn = true;
		Spawn();
	}

	void SecondTryAgain()
	{
		bSecondTryAgain = true;
		// The count goes back to 2, not 0, so only the glider stage is repeated.
		ObjectsDestroyed = 2;
		bCanSecondSpawn = true;
		SecondSpawn();
	}

	void Spawn(){
		if(bCanSpawn)
		{
			Instantiate (slasherT3, new Vector3(-5.8f, 3, 0f), Quaternion.Euler(new Vector3(0, 0, 90)));
			Instantiate (clickerT3, new Vector3(5.1f, 3.2f, 0f), Quaternion.Euler(new Vector3(0, 0, 90)));
			bCanSpawn = false;
		}
		
	}

	void SecondSpawn(){
		if(bCanSecondSpawn)
		{
			Instantiate (gliderT3, new Vector3(-11f, 4.3f, 0f), Quaternion.Euler(new Vector3(0, 0, -90)));
			Instantiate (gliderT3, new Vector3(-1.5f, 5.8f, 0f), Quaternion.Euler(new Vector3(0, 0, 90)));
			Instantiate (gliderT3, new Vector3(0.45f, 4.2f, 0f), Quaternion.Euler(new Vector3(0, 0, -90)));
			Instantiate (gliderT3, new Vector3(9.4f, 5.7f, 0f), Quaternion.Euler(new Vector3(0, 0, 90)));
			bCanSecondSpawn = false;
		}	
	}

    void LastSpawn()
    {
        if (bCanLastSpawn)
        {
            Instantiate(LastslasherT3, new Vector3(-2f, -1f, 0f), Quaternion.identity);
            bCanLastSpawn = false;
        }
    }
}
