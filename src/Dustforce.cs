/*
 * Activates exactly one of three Duststorm objects to match the saved "Duststorm" value. Start
 * writes 1 on first run, and Update re-applies the value every frame, so a change takes effect on
 * the next frame.
 */
using UnityEngine;

public class Dustforce : MonoBehaviour {

	public GameObject[] Duststorm;

	// Use this for initialization
	void Start () {
		if(!PlayerPrefs.HasKey("Duststorm"))
		{
			PlayerPrefs.SetInt("Duststorm",1);
		}
	}
	
	// Update is called once per frame
	void Update () {

		if(PlayerPrefs.HasKey("Duststorm"))
		{
			// Any value other than 1, 2 or 3 leaves all three objects as they were.
			if(PlayerPrefs.GetInt("Duststorm") == 1)
			{
				Duststorm[0].SetActive(true);
				Duststorm[1].SetActive(false);
				Duststorm[2].SetActive(false);
			}
			else if(PlayerPrefs.GetInt("Duststorm") == 2)
			{
				Duststorm[0].SetActive(false);
				Duststorm[1].SetActive(true);
				Duststorm[2].SetActive(false);
			}
			else if(PlayerPrefs.GetInt("Duststorm") == 3)
			{
				Duststorm[0].SetActive(false);
				Duststorm[1].SetActive(false);
				Duststorm[2].SetActive(true);
			}
		}
		
	}
}
